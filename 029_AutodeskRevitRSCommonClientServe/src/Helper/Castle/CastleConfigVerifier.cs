using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;

namespace Autodesk.Revit.RS.Common.ClientServer.Helper.Castle
{
    public class CastleConfigVerifier
    {
        private Dictionary<string, Assembly> Assemblies = new Dictionary<string, Assembly>();
        private Dictionary<string, Type> Types = new Dictionary<string, Type>();
        private Dictionary<XmlAttribute, Type> Delayed = new Dictionary<XmlAttribute, Type>();

        public CastleConfigVerifier(string directory, string configFile)
        {
            this.RootDirectory = new DirectoryInfo(directory);
            this.ConfigFile = configFile;
            this.Errors = new List<string>();
            Verify();

            if (Errors.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine($"{ConfigFile} is not a valid Castle config file");
                sb.AppendLine();
                foreach (string err in Errors)
                {
                    sb.AppendLine(err);
                }

                throw new InvalidOperationException(sb.ToString());
            }
        }

        public List<string> Errors { get; private set; }

        private DirectoryInfo RootDirectory { get; set; }

        private string ConfigFile { get; set; }

        private static Type[] EmptyArgs = new Type[] { };

        private void Verify()
        {
            if (!RootDirectory.Exists)
            {
                Errors.Add("Directory not found: " + RootDirectory.FullName);
                return;
            }

            FileInfo config = Find(ConfigFile);
            if (config == null)
            {
                Errors.Add("ConfigFile not found: " + ConfigFile);
                return;
            }

            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(config.FullName);
            }
            catch (Exception ex)
            {
                Errors.Add("ConfigFile not loaded as Xml: " + ConfigFile);
            }

            Verify(doc.DocumentElement);
            VerifyDelays();
        }

        private void Verify(XmlElement element)
        {
            if (element == null)
            {
                return;
            }

            foreach (XmlAttribute a in element.Attributes)
            {
                Verify(a);
            }

            foreach (var n in element.ChildNodes)
            {
                Verify(n as XmlElement);
            }
        }

        private void Verify(XmlAttribute attribute)
        {
            try
            {
                switch (attribute.Name)
                {
                    case "configfile":
                        FileInfo file = Find(attribute.Value.Trim());
                        if (file == null)
                        {
                            throw new Exception("File not found: " + attribute.Value.Trim());
                        }
                        break;
                    case "loggingApi":
                        Assembly assembly = GetAssembly(attribute.Value.Trim());
                        break;
                    case "service":
                    case "type":
                        VerifyTypeAndAssembly(attribute);
                        break;
                    default:
                        // ignore this attribute
                        break;
                }
            }
            catch (Exception ex)
            {
                AppendError(attribute, ex.Message);
            }
        }

        private void VerifyDelays()
        {
            List<XmlAttribute> loaded = new List<XmlAttribute>();
            foreach (KeyValuePair<XmlAttribute, Type> pair in Delayed)
            {
                Type t = pair.Value;
                foreach (ConstructorInfo c in t.GetConstructors())
                {
                    bool ok = true;
                    foreach (ParameterInfo p in c.GetParameters())
                    {
                        if (!Types.ContainsValue(p.ParameterType))
                        {
                            ok = false;
                            break;
                        }
                    }

                    if (ok)
                    {
                        loaded.Add(pair.Key);
                    }
                }
            }

            foreach (XmlAttribute att in loaded)
            {
                Delayed.Remove(att);
            }

            foreach (KeyValuePair<XmlAttribute, Type> pair in Delayed)
            {
                AppendError(pair.Key, "Type does not have parameterless constructor, or constructor where all parameters have been configured.");
            }
        }

        private FileInfo Find(string filename)
        {
            FileInfo[] file = RootDirectory.GetFiles(filename, SearchOption.AllDirectories);
            if (file != null && file.Length == 1)
            {
                return file[0];
            }

            return null;
        }

        private void VerifyTypeAndAssembly(XmlAttribute attribute)
        {
            // typename,assemblyname
            string value = attribute.Value.Trim();
            if (string.IsNullOrWhiteSpace(value)) return;
            int comma = IndexOfTopLevelComma(value);
            if (comma < 0)
            {
                throw new Exception("Assembly name missing, expected typename,assemblyname: " + value);
            }

            string typeName = value.Substring(0, comma).Trim();
            string rest = value.Substring(comma + 1);
            int restComma = IndexOfTopLevelComma(rest);
            string assemblyName = (restComma < 0 ? rest : rest.Substring(0, restComma)).Trim();

            Assembly assembly = GetAssembly(assemblyName);
            Type type = GetType(attribute, assembly, typeName);
        }

        private static int IndexOfTopLevelComma(string value)
        {
            int depth = 0;
            for (int i = 0; i < value.Length; i++)
            {
                char c = value[i];
                if (c == '[') depth++;
                else if (c == ']') depth--;
                else if (c == ',' && depth == 0) return i;
            }

            return -1;
        }

        private Assembly GetAssembly(string assemblyName)
        {
            Assembly assembly;
            if (!Assemblies.TryGetValue(assemblyName, out assembly))
            {
                FileInfo assemblyFile = Find(assemblyName + ".dll");
                if (assemblyFile == null)
                {
                    Assemblies[assemblyName] = null;
                    throw new Exception("Assembly file not found: " + assemblyName);
                }

                try
                {
                    assembly = Assembly.LoadFile(assemblyFile.FullName);
                }
                catch (Exception ex)
                {
                    Assemblies[assemblyName] = null;
                    throw new Exception("Assembly not loaded: " + assemblyFile.FullName, ex);
                }

                Assemblies[assemblyName] = assembly;
            }

            if (assembly == null)
            {
                throw new Exception("Assembly not found: " + assemblyName);
            }

            return assembly;
        }

        private Type GetType(XmlAttribute attribute, Assembly assembly, string typeName)
        {
            Type type;
            if (!Types.TryGetValue(typeName, out type))
            {
                type = assembly.GetType(typeName);
                if (type == null)
                {
                    throw new Exception("Type not found: " + typeName);
                }

                Types[typeName] = type;
            }

            if (type == null)
            {
                throw new Exception("Type not found: " + typeName);
            }

            return type;
        }

        private void AppendError(XmlAttribute attribute, string message)
        {
            XmlElement owner = attribute.OwnerElement;
            string id = owner.GetAttribute("id");
            if (!string.IsNullOrWhiteSpace(id))
            {
                id = " id=\"" + id + "\" ";
            }
            else
            {
                id = " ";
            }

            Errors.Add("<" + owner.Name + id + attribute.Name + "=\"" + attribute.Value + "\"> " + message);
        }
    }
}
