using System;
using Autodesk.Revit.ApplicationServices;

namespace AddInJournalClient
{
  /// <summary>
  /// Writes the add-in journal entries into the host's journal.
  /// </summary>
  public static class JournalWriter
  {
    /// <summary>
    /// Write a recorded add-in event, which is played back later.
    /// </summary>
    public static void WriteAddInEvent(String format, params Object[] args)
    {
      Application.WriteJournalLine(Format(format, args));
    }

    /// <summary>
    /// Write a comment, which is not played back.
    /// </summary>
    public static void WriteComment(String format, params Object[] args)
    {
      WriteCommentLines("' ", Format(format, args));
    }

    /// <summary>
    /// Write a note for the reader of the journal.
    /// </summary>
    public static void WriteFYI(String format, params Object[] args)
    {
      WriteCommentLines("' FYI: ", Format(format, args));
    }

    /// <summary>
    /// Write the error that stops the journal from doing what it recorded.
    /// </summary>
    public static void WriteFatalError(String format, params Object[] args)
    {
      WriteCommentLines("' Fatal error: ", Format(format, args));
    }

    /// <summary>
    /// A comment of several lines (an exception's stack) goes in as several comment lines,
    /// so that none of them is taken for an entry to play back.
    /// </summary>
    private static void WriteCommentLines(String prefix, String text)
    {
      String[] lines = text.Split(new String[] { "\r\n", "\n" }, StringSplitOptions.None);
      Application.WriteJournalLine(prefix + lines[0]);
      for (int i = 1; i < lines.Length; ++i)
      {
        Application.WriteJournalLine("' " + lines[i]);
      }
    }

    /// <summary>
    /// A message given without arguments is written as it is.
    /// </summary>
    private static String Format(String format, Object[] args)
    {
      if (args == null || args.Length == 0)
      {
        return format;
      }
      return String.Format(format, args);
    }
  }
}
