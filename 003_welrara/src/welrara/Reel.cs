namespace welrara
{
    /// <summary>
    /// One reel strip in stop order.
    /// </summary>
    public class Reel
    {
        private Symbol[] symbols;

        public Reel(int index)
        {
        }

        public void SetSymbols(Symbol[] symbols)
        {
            this.symbols = symbols;
        }

        public int Length()
        {
            return symbols.Length;
        }

        /// <summary>
        /// Cuts length symbols from offset on, wrapping past the end of the strip.
        /// </summary>
        public Symbol[] GetSymbolsAt(int offset, int length)
        {
            Symbol[] cut = new Symbol[length];
            for (int i = 0; i < length; i++)
            {
                cut[i] = symbols[(offset + i) % symbols.Length];
            }
            return cut;
        }
    }
}
