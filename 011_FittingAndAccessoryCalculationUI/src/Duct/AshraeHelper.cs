/*
 * Locates table files and the graphics library in the table directory given by
 * AshraeTableDuctPressureDropCalculator. It also classifies a table name purely by its characters:
 * the first letter gives the function, the second letter the geometry, and the number from the
 * third character up to the first '-' gives the category. The tree dialog relies on these
 * classifiers to group tables, and on a None result to leave a table out.
 */
using System;
using System.IO;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Plumbing;
using FittingAndAccessoryCalculationManaged;

namespace FittingAndAccessoryCalculationUIServers.Duct
{
  class AshraeHelper
  {
    public static string AshraePath
    {
      get
      {
        return AshraeTableDuctPressureDropCalculator.getASHRAETableDirectory();
      }
    }

    public static string AshraeGraphicsDllFullFilePath
    {
      get
      {
        string dllFileName = "AshraeGraphics.dll";
        return Path.Combine(AshraePath, dllFileName);
      }
    }

    /// <summary>
    /// None is 0 in each enum, and the Number values mark the count; getCategory uses
    /// NumberOfCategory, which is 12, as its exclusive upper bound.
    /// </summary>
    public enum EnumFunction
    {
      None,
      Common,
      Supply,
      ExhaustReturn,
      NumberOfFunction,
    };

    public enum EnumGeometry
    {
      None,
      Round,
      Rectangular,
      FlatOval,
      NumberOfGeometry,
    };

    public enum EnumCategory
    {
      None,
      Entries,
      Exits,
      Elbows,
      Transitions,
      Junctions,
      Obstructions,
      FandAndSystemInteractions,
      DuctMountedEquipment,
      Dampers,
      Hoods,
      Straights,
      NumberOfCategory,
    };

    /// <summary>
    /// Returns "name: text", where text is the rest of the file's second line after the first
    /// occurrence of the table name. For example, table "X" with the line "X Foo" gives "X: Foo".
    /// Any exception, such as a missing file or a missing second line, yields a fixed message
    /// instead.
    /// </summary>
    public static string GetTableDescription(string table)
    {
      string dec = string.Empty;
      StreamReader sr = null;
      try
      {
        string strTableFileName = TableFilePath(table);
        sr = new StreamReader(strTableFileName);
        sr.ReadLine();
        string secondLine = sr.ReadLine();

        int indx = secondLine.IndexOf(table);
        int keyLen = table.Length;
        int destIndx = (keyLen) + indx;

        string tblDes = secondLine.Substring(destIndx, secondLine.Length - destIndx).Trim();

        dec = string.Format("{0}: {1}", table, tblDes);
      }
      catch
      {
        dec = "Could not read .tbl file";
      }
      finally
      {
        if (sr != null)
          sr.Close();
      }

      return dec;
    }

    /// <summary>
    /// Builds "&lt;directory&gt;\&lt;key&gt;.tbl" without checking that the file exists.
    /// </summary>
    public static string TableFilePath(string key)
    {
      string ashrae_direct = AshraeHelper.AshraePath;

      string table_name  = key + ".tbl";
      string strTableFileName = Path.Combine(ashrae_direct, table_name);

      return strTableFileName;
    }

    /// <summary>
    /// Looks only at the first letter, case-insensitively, so an empty name gives None.
    /// </summary>
    public static EnumFunction getFunction(string name)
    {
      if (name.ToUpper().StartsWith("S"))
      {
        return EnumFunction.Supply;
      }
      else if (name.ToUpper().StartsWith("E"))
      {
        return EnumFunction.ExhaustReturn;
      }
      else if (name.ToUpper().StartsWith("C"))
      {
        return EnumFunction.Common;
      }
      else
      {
        return EnumFunction.None;
      }
    }

    public static bool IsFunction(string name, EnumFunction curFunction)
    {
      return (getFunction(name) == curFunction);
    }

    /// <summary>
    /// Reads the second character, and the match is case-sensitive, unlike getFunction. Substring
    /// throws for names shorter than two characters.
    /// </summary>
    public static EnumGeometry getGeometry(string name)
    {
      string geo = name.Substring(1, 1);

      if (geo == "D")
      {
        return EnumGeometry.Round;
      }
      else if (geo == "R")
      {
        return EnumGeometry.Rectangular;
      }
      else if (geo == "F")
      {
        return EnumGeometry.FlatOval;
      }
      else
      {
        return EnumGeometry.None;
      }
    }

    public static bool IsGeometry(string name, EnumGeometry curGeometry)
    {
      return (getGeometry(name) == curGeometry);
    }

    /// <summary>
    /// For example, "SR4-1" gives "4-1", then "4", which is 4 (Transitions). Values of 0 or 12 and
    /// above give None, and a non-numeric part makes int.Parse throw.
    /// </summary>
    public static EnumCategory getCategory(string name)
    {
      string cat = name.Substring(2, name.Length - 2);
      string[] catStr = cat.Split(new Char[1] { '-' });

      int icat = int.Parse(catStr[0]);

      if (icat < (int)EnumCategory.Entries || icat >= (int)EnumCategory.NumberOfCategory)
        return EnumCategory.None;

      return (EnumCategory)icat;
    }

    public static bool IsCategory(string name, EnumCategory curCategory)
    {
      return (getCategory(name) == curCategory);
    }
  }
}
