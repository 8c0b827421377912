/*
 * Base for Unity components that supply fixed symbol matrices for test modes: subclasses map a
 * TestMode to a Matrix, and the protected helper turns a two-dimensional symbol array into one.
 */
using de.prirorio.server.gamingbase.slotmachine;
using de.prirorio.server.gamingbase.slotmachine.reel;
using de.prirorio.server.gamingbase.slotmachine.symbol;

public abstract class TestMatrixSetForUnity : UnityEngine.MonoBehaviour {

  // public enum //

  public enum
  TestMode {
    NONE,
    WINTEST_1, WINTEST_2, WINTEST_3, WINTEST_4, WINTEST_5, WINTEST_6, WINTEST_7, WINTEST_8, WINTEST_9, WINTEST_10,
    WINTEST_11, WINTEST_12, WINTEST_13, WINTEST_14, WINTEST_15, WINTEST_16, WINTEST_17, WINTEST_18, WINTEST_19,
    WINTEST_ADDONGAME_1, WINTEST_ADDONGAME_2, WINTEST_ADDONGAME_3, WINTEST_ADDONGAME_4, WINTEST_ADDONGAME_5,

  }

  // public methods//

  public abstract Matrix GetMatrix(TestMode testMode);


  // member functions //

  protected Matrix GetMatrix(ReelSymbol[,] symbolSet) {

    // The array is indexed [row, reel]: a [3, 5] array yields 5 reel extracts of 3 symbols,
    // extract ri holding column ri with symbol si taken from row si.
    int reelHeight = symbolSet.GetLength(0);
    int reelNum = symbolSet.GetLength(1);

    // An array with an empty dimension yields null, so callers must handle a missing matrix.
    if ((reelNum <= 0) || (reelHeight <= 0)) {
      // if the TestSymbolSet isn't defined correctly, return null;
      return null;
    }

    Matrix matrix = new Matrix(reelNum);
    for (int ri = 0; ri < reelNum; ri++) {
      ReelExtract extract = new ReelExtract(reelHeight);

      for (int si = 0; si < reelHeight; si++) {

        extract.setSymbolAt(si, symbolSet[si, ri]);
      }
      matrix.setExtractAt(ri, extract);
    }
    // return result
    return matrix;
  }
}
