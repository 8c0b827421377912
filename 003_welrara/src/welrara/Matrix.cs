/*
 * A grid of symbols stored reel by reel: the outer list is indexed by x (reel) and each inner list
 * by y (row). It can be built empty with a given size or parsed from the text Serialize writes.
 * Serialize emits each reel as "[A B C]" with no separator, so the constructor splits on "][" to
 * recover the reels.
 */
namespace welrara
{
    public class Matrix
    {
        public int width;
        public int visibleHeight;
        private System.Collections.Generic.List<System.Collections.Generic.List<Symbol>> symbolMatrix;

        /// <summary>
        /// The reel lists start empty, so GetSymbolAt throws until SetReelSymbolsAt fills a reel.
        /// </summary>
        public Matrix(int width, int visibleHeight)
        {
            this.visibleHeight = visibleHeight;
            this.width = width;

            symbolMatrix = new System.Collections.Generic.List<System.Collections.Generic.List<Symbol>>();
            for (int i = 0; i < width; i++)
            {
                symbolMatrix.Add(new System.Collections.Generic.List<Symbol>());
            }
        }

        /// <summary>
        /// Example: "[A B][C D]" splits into "[A B" and "C D]". Stripping brackets gives "A B" and
        /// "C D", then splitting on spaces gives two reels of two symbols each. The width comes
        /// from the reel count.
        /// </summary>
        public Matrix(string serializedString)
        {
            string[] reelStrings = serializedString.Split(new string[] { "][" }, System.StringSplitOptions.None);

            width = reelStrings.Length;
            symbolMatrix = new System.Collections.Generic.List<System.Collections.Generic.List<Symbol>>();

            for (int i = 0; i < reelStrings.Length; i++)
            {
                reelStrings[i] = reelStrings[i].Replace("]", string.Empty);
                reelStrings[i] = reelStrings[i].Replace("[", string.Empty);

                string[] symbols = reelStrings[i].Split(' ');
                System.Collections.Generic.List<Symbol> newReel = new System.Collections.Generic.List<Symbol>();
                for (int j = 0; j < symbols.Length; j++)
                {
                    newReel.Add(new Symbol(symbols[j]));
                }

                symbolMatrix.Add(newReel);
            }
            // The height is taken from the first reel only; later reels are not checked against
            // it.
            if (symbolMatrix.Count > 0)
            {
                visibleHeight = symbolMatrix[0].Count;
            }
            else
            {
                visibleHeight = 0;
            }
        }

        /// <summary>
        /// Only upper bounds are tested here, per reel, so reels of uneven length are handled by
        /// index.
        /// </summary>
        public Symbol GetSymbolAt(Point2D p)
        {
            if (p.x >= symbolMatrix.Count || p.y >= symbolMatrix[p.x].Count)
            {
                throw new System.ArgumentException("Illegal XY-Index in Matrix", (p.x + ",") + p.y);
            }
            else
            {
                return symbolMatrix[p.x][p.y];
            }
        }

        /// <summary>
        /// The array is copied into a new list, so the caller's array stays independent of the
        /// matrix.
        /// </summary>
        public void SetReelSymbolsAt(int reelIndex, params Symbol[] symbols)
        {
            if (reelIndex >= symbolMatrix.Count)
            {
                throw new System.ArgumentException("Illegal Reel Index in Matrix", reelIndex + string.Empty);
            }
            else
            {
                symbolMatrix[reelIndex] = new System.Collections.Generic.List<Symbol>(symbols);
            }
        }

        /// <summary>
        /// Returns the stored list itself, so changes the caller makes to it change this matrix.
        /// </summary>
        public System.Collections.Generic.List<Symbol> GetReelsSymbolsAt(int reelIndex)
        {
            if (reelIndex >= symbolMatrix.Count)
            {
                throw new System.ArgumentException("Illegal Reel Index in Matrix", reelIndex + string.Empty);
            }
            else
            {
                return symbolMatrix[reelIndex];
            }
        }

        public override string ToString()
        {
            return string.Format("[Matrix: width={0}, visibleHeight={1}, symbolMatrix={2}]", width, visibleHeight, Serialize());
        }

        /// <summary>
        /// Writes only the first visibleHeight symbols of each reel and trims the trailing space
        /// before "]". A reel shorter than visibleHeight makes the list index throw.
        /// </summary>
        public string Serialize()
        {
            string dummy = string.Empty;
            foreach (System.Collections.Generic.List<Symbol> symbolList in symbolMatrix)
            {
                dummy += "[";
                for (int j = 0; j < visibleHeight; j++)
                {
                    dummy += symbolList[j].ToString() + " ";
                }
                dummy = dummy.Remove(dummy.Length - 1);
                dummy += "]";
            }
            return dummy;
        }
    }
}
