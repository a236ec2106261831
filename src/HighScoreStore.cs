/*
 * Keeps the best score for each difficulty level in memory and persists them as XML in a file
 * under the application folder. The static constructor builds the file path and starts from a
 * fresh HighScore. LoadScores replaces that object from the file when the file exists. TrySetScore
 * raises one level's entry and reports whether it did, and SaveScores writes the whole object
 * back. Nothing is written automatically, so callers must call SaveScores after a successful
 * TrySetScore to keep the change.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;

using KeepyUpy.Data;





public static class HighScoreStore {
   /// <summary>
   /// Replaced as a whole by LoadScores; the get and set methods always work on whichever instance
   /// is current.
   /// </summary>
   private static HighScore scores;
   private static StringBuilder filePath;

   static HighScoreStore() {
      scores = new HighScore();
      filePath = new StringBuilder();
      filePath.Append(PathProvider.GetApplicationFolder());
      filePath.Append(StringTable.Get(-1813768830));
   }

   /// <summary>
   /// Matches level against six StringTable strings in order; a level that matches none returns 0
   /// rather than throwing.
   /// </summary>
   public static int GetScore(string level) {
      int score = 0;
      if(level == StringTable.Get(-1813768838)) {
         score = scores.BeginnerScore;
      } else if(level == StringTable.Get(-1813768855)) {
         score = scores.MediumScore;
      } else if(level == StringTable.Get(-1813768866)) {
         score = scores.ProScore;
      } else if(level == StringTable.Get(-1813768896)) {
         score = scores.SuperProScore;
      } else if(level == StringTable.Get(-1813768912)) {
         score = scores.SuperProStarScore;
      } else if(level == StringTable.Get(-1813768915)) {
         score = scores.ExtremeSuperProStarScore;
      } // if
      return(score);
   } // returns

   /// <summary>
   /// Stores only a strictly greater score: with 40 stored, passing 40 returns false and 41 returns
   /// true. An unmatched level changes nothing and returns false.
   /// </summary>
   public static bool TrySetScore(string level, int score) {
      bool changed = false;
      if(level == StringTable.Get(-1813768838)) {
            if(score > scores.BeginnerScore) {
               scores.BeginnerScore = score;
               changed = true;   
            } // if
      } else if(level == StringTable.Get(-1813768855)) {
            if(score > scores.MediumScore) {
               scores.MediumScore = score;
               changed = true;   
            } // if
      } else if(level == StringTable.Get(-1813768866)) {
            if(score > scores.ProScore) {
               scores.ProScore = score;
               changed = true;   
            } // if
      } else if(level == StringTable.Get(-1813768896)) {
            if(score > scores.SuperProScore) {
               scores.SuperProScore = score;
               changed = true;   
            } // if
      } else if(level == StringTable.Get(-1813768912)) {
            if(score > scores.SuperProStarScore) {
               scores.SuperProStarScore = score;
               changed = true;   
            } // if
      } else if(level == StringTable.Get(-1813768915)) {
            if(score > scores.ExtremeSuperProStarScore) {
               scores.ExtremeSuperProStarScore = score;
               changed = true;   
            } // if
      } // if
      return(changed);
   } // returns

   public static void LoadScores() {
      // A missing file leaves the current scores untouched, so a first run keeps the HighScore
      // created by the static constructor.
      if(File.Exists(filePath.ToString())) {
         TextReader reader = new StreamReader(filePath.ToString());
         try {
            XmlSerializer serializer = new XmlSerializer(typeof(HighScore));
            // If deserializing throws, the finally block still closes the reader, the exception
            // reaches the caller and scores keeps its previous object.
            scores = (HighScore)serializer.Deserialize(reader);
         } finally {
            reader.Close();
         } // try
      } // if
   } // returns

   public static void SaveScores() {
      XmlSerializer serializer = new XmlSerializer(typeof(HighScore));
      // StreamWriter creates the file or overwrites it, so each save replaces the whole previous
      // file.
      TextWriter writer = new StreamWriter(filePath.ToString());
      try {
         serializer.Serialize(writer, scores);
      } finally {
         writer.Close();
      } // try
   } // returns
} // HighScoreStore
