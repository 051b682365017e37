/*
 * Reads the tables of the ASHRAE folder: one key per *.tbl file (its name without the extension),
 * with the table's preview image from the host's AshraeGraphics.dll in that folder. The keys are
 * sorted with the AshraeHelper classifiers (function, geometry, category, then name), so the tree
 * dialog lists the groups in that order. The folder is read again when its path changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;

namespace FittingAndAccessoryCalculationUIServers.Duct
{
  class AshraeImageReader
  {
    private static Dictionary<string, Image> s_stringImageDictionary;
    private static string s_readPath;

    public static Dictionary<string, Image> StringImageDictionary
    {
      get
      {
        if (s_stringImageDictionary == null || s_readPath != AshraeHelper.AshraePath)
        {
          s_readPath = AshraeHelper.AshraePath;
          s_stringImageDictionary = readTables();
        }
        return s_stringImageDictionary;
      }
    }

    private static Dictionary<string, Image> readTables()
    {
      MethodInfo getImage = Assembly.LoadFrom(AshraeHelper.AshraeGraphicsDllFullFilePath)
        .GetType("AshraeGraphics.AshraeImages", true).GetMethod("GetImage");

      IEnumerable<string> keys = Directory.GetFiles(AshraeHelper.AshraePath, "*.tbl")
        .Select(file => Path.GetFileNameWithoutExtension(file))
        .OrderBy(key => AshraeHelper.getFunction(key))
        .ThenBy(key => AshraeHelper.getGeometry(key))
        .ThenBy(key => AshraeHelper.getCategory(key))
        .ThenBy(key => key, StringComparer.Ordinal);

      Dictionary<string, Image> tables = new Dictionary<string, Image>();
      foreach (string key in keys)
      {
        tables[key] = (Image)getImage.Invoke(null, new object[] { key });
      }
      return tables;
    }
  }
}
