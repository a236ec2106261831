namespace KeepyUpy.Data {
   /// <summary>
   /// The best score for each level, as HighScoreStore writes it to and reads it from XML.
   /// </summary>
   [System.Serializable]
   public class HighScore {
      public int BeginnerScore;
      public int MediumScore;
      public int ProScore;
      public int SuperProScore;
      public int SuperProStarScore;
      public int ExtremeSuperProStarScore;
   } // HighScore
} // KeepyUpy.Data
