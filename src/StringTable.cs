// Stand-in for the program's hidden string table: the real table decodes its strings from the
// ids, which this one does not. Get gives a placeholder made from the id alone.

/// <summary>
/// The program's strings by id; this stand-in returns the id's decimal text.
/// </summary>
public static class StringTable {
   public static string Get(int id) {
      return(id.ToString());
   } // returns
} // StringTable
