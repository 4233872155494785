/*
 * Keeps one XML document in memory and gives section-based reads and writes over it, where a
 * section is the element at the absolute XPath "/" + rootName + "/" + section, an entry is a child
 * element of a section, and values are stored in the entry's attributes, most often one named
 * "value". The document comes from a file, a stream or an existing XmlDocument. If a file cannot
 * be loaded, a constructor can build an empty document holding only the root element. Writers
 * create missing section and entry elements as they go but change only the in-memory document;
 * Flush or Save writes it to the constructor's file name, and CreateMemoryStream serializes it to
 * memory. Static helpers strip the /w/, /k/ and /m/ markers from text, and StworzTabelaNaglowek
 * builds a TabelaNaglowek from a column and row layout stored in a section.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace SymbolEditor
{
    /// <summary>
    /// Every lookup starts at doc.DocumentElement and uses an absolute path built from rootName, so
    /// the section argument goes into the XPath unchanged and may hold "A/B" to reach a nested
    /// element.
    /// </summary>
    internal class Napisy
    {
        /// <summary>
        /// Saves the whole current document into a new MemoryStream. Saving leaves the stream
        /// position at the end, so a caller must set Position to 0 before reading, and the caller
        /// owns and disposes the stream.
        /// </summary>
        internal MemoryStream CreateMemoryStream()
        {
            MemoryStream memoryStream = new MemoryStream();
            doc.Save(memoryStream);
            return memoryStream;
        }

        /// <summary>
        /// Loads inside a loop so a damaged file can be replaced. A parse error with canCreateNew
        /// deletes the file and runs the loop again. On that pass the missing file raises
        /// IOException, which builds a new empty document. Without canCreateNew both kinds of
        /// failure throw, except at design time, where doc is left with no DocumentElement.
        /// </summary>
        internal Napisy(string fileName, string rootSectionName, bool canCreateNew)
        {
            // Set only once a pass ends without the retry path; the design-time break also leaves
            // the loop.
            var stop = false;
            while (!stop)
            {
                // Fields are reassigned on each pass, so a retry starts from the same state as the
                // first attempt.
                this.fileName = fileName;
                rootName = rootSectionName;
                XmlReaderSettings settings = new XmlReaderSettings();
                // The using block disposes the reader before either catch clause runs, so the file
                // is closed by the time File.Delete is called on it.
                settings.CloseInput = true;
                // Comments are not loaded into doc, so any comments in the file are lost the next
                // time Flush writes it.
                settings.IgnoreComments = true;
                doc = new XmlDocument();
                doc.XmlResolver = null;
                try
                {
                    using (XmlReader r = XmlReader.Create(fileName, settings))
                    {
                        doc.Load(r);
                    }
                }
                catch (System.IO.IOException)
                {
                    // The new document exists only in memory until Flush writes it to fileName.
                    if (canCreateNew)
                    {
                        CreateSettingsDocument();
                    }
                    else if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
                    {
                        // Outside the Windows Forms designer a failed load is fatal. In the
                        // designer, execution falls through to stop = true and doc stays empty.
                        throw new Exception("File [" + fileName + "] not found or is damage");
                    }
                }
                catch
                {
                    if (canCreateNew)
                    {
                        // Deleting the unreadable file makes the next pass fail with IOException,
                        // and with canCreateNew that builds a new document in its place.
                        File.Delete(fileName);
                    }
                    else if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
                    {
                        throw new Exception("File [" + fileName + "] not found or is damage");
                    }
                    else
                    {
                        // Design-time path for a damaged file: leave the loop and keep the empty
                        // document instead of throwing.
                        break;
                    }

                    // Pumps pending window messages before the loop starts its next attempt.
                    Application.DoEvents();
                    continue;
                }

                stop = true;
            }
        }

        /// <summary>
        /// readOnly picks the loader: the XmlReader path drops comments, while
        /// XmlDocument.Load(fileName) keeps them. Only FileNotFoundException can lead to a new
        /// empty document. Any other failure, such as a missing directory or malformed XML, is
        /// logged and rethrown as an Exception carrying the original message.
        /// </summary>
        internal Napisy(string fileName, string rootSectionName, bool readOnly, bool canCreateNew)
        {
            this.fileName = fileName;
            rootName = rootSectionName;
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.CloseInput = true;
            settings.IgnoreComments = true;
            doc = new XmlDocument();
            doc.XmlResolver = null;
            XmlReader r = null;
            try
            {
                if (readOnly)
                {
                    r = XmlReader.Create(fileName, settings);
                    doc.Load(r);
                }
                else
                {
                    doc.Load(fileName);
                }
            }
            catch (System.IO.FileNotFoundException)
            {
                // The exception thrown in the else branch is not caught by the general catch
                // clause below, because a sibling catch clause does not handle exceptions raised
                // inside another catch.
                if (canCreateNew)
                {
                    CreateSettingsDocument();
                }
                else
                {
                    throw new Exception("File [" + fileName + "] not found or is damage");
                }
            }
            catch (Exception e)
            {
                // Close the reader before rethrowing so the file is not left open when loading
                // fails partway through.
                if (r != null)
                {
                    r.Close();
                }

                SymbolEditor.Logger.LogError("Problem z utworzeniem Napisów\n" + e.Message);
                SymbolEditor.Logger.LogError(e);

                throw new Exception("Can't laod [" + fileName + "] error:" + e.Message);
            }

            // On success the reader is closed only here; the doc.Load(fileName) path has no reader
            // to close.
            if (r != null)
            {
                r.Close();
                r = null;
            }
        }

        /// <summary>
        /// Loads from a caller-supplied stream, and the stream is not closed here. A null stream
        /// leaves doc empty, with no DocumentElement. fileName stays null, so Flush has nowhere to
        /// write; use CreateMemoryStream to get the content. Parse errors from Load propagate to
        /// the caller.
        /// </summary>
        internal Napisy(Stream stream, string rootName)
        {
            this.rootName = rootName;
            doc = new XmlDocument();
            doc.XmlResolver = null;
            if (stream == null)
            {
                return;
            }

            try
            {
                doc.Load(stream);
            }
            catch (System.IO.FileNotFoundException)
            {
                CreateSettingsDocument();
            }
        }

        /// <summary>
        /// Same as the retrying file constructor, with the root element name fixed to "Settings".
        /// </summary>
        internal Napisy(string fileName, bool canCreateNew)
            : this(fileName, "Settings", canCreateNew)
        {
        }

        /// <summary>
        /// Stream constructor with the root element name fixed to "Settings".
        /// </summary>
        internal Napisy(Stream stream)
            : this(stream, "Settings")
        {
        }

        /// <summary>
        /// Wraps the caller's XmlDocument itself, without copying it, so every write changes the
        /// caller's document. rootName is always "Settings" here. If the document's root element
        /// has another name, every absolute path matches nothing. fileName stays null.
        /// </summary>
        internal Napisy(XmlDocument documentXML)
        {
            try
            {
                rootName = "Settings";
                doc = documentXML;
            }
            catch (System.IO.FileNotFoundException)
            {
                CreateSettingsDocument();
            }
        }

        /// <summary>
        /// Turns newlines, tabs and the three markers into one separator. Example: "A/w/B\nC" with
        /// "|" becomes "A|B|C". tekst must not be null.
        /// </summary>
        internal static string BezFormatowania(string tekst, string separator)
        {
            tekst = tekst.Replace("\n", separator);
            tekst = tekst.Replace("\t", separator);
            tekst = tekst.Replace("/w/", separator);
            tekst = tekst.Replace("/k/", separator);
            tekst = tekst.Replace("/m/", separator);
            return tekst;
        }

        /// <summary>
        /// Newlines and tabs become spaces and the markers are removed. Example: "A/k/B\tC" becomes
        /// "AB C".
        /// </summary>
        internal static string BezFormatowania(string tekst)
        {
            tekst = tekst.Replace("\n", " ");
            tekst = tekst.Replace("\t", " ");
            tekst = tekst.Replace("/w/", "");
            tekst = tekst.Replace("/k/", "");
            tekst = tekst.Replace("/m/", "");
            return tekst;
        }

        /// <summary>
        /// Newlines get their own separator and tabs and markers share the second one. Finally
        /// "/n/" becomes "/". Example: "X/n/Y\nZ/m/W" with "; " and " " becomes "X/n/Y; Z/m/W",
        /// then "X/n/Y; Z W", then "X/Y; Z W".
        /// </summary>
        internal static string BezFormatowania(string tekst, string separator_dla_nowejlini, string separator_dla_pozostalych)
        {
            tekst = tekst.Replace("\n", separator_dla_nowejlini);
            tekst = tekst.Replace("\t", separator_dla_pozostalych);
            tekst = tekst.Replace("/w/", separator_dla_pozostalych);
            tekst = tekst.Replace("/k/", separator_dla_pozostalych);
            tekst = tekst.Replace("/m/", separator_dla_pozostalych);
            tekst = tekst.Replace("/n/", "/");
            return tekst;
        }

        /// <summary>
        /// True if any of /w/, /k/ or /m/ occurs. Newlines, tabs and "/n/" do not count, so "a\nb"
        /// gives false and "a/m/b" gives true.
        /// </summary>
        internal static bool CzyZawieraFormatowanie(string tekst)
        {
            bool result = false;
            if (tekst.Contains("/w/"))
            {
                result = true;
                return result;
            }

            if (tekst.Contains("/k/"))
            {
                result = true;
                return result;
            }

            if (tekst.Contains("/m/"))
            {
                result = true;
                return result;
            }

            return result;
        }


        /// <summary>
        /// RemoveAll deletes the section's attributes and all its child nodes but keeps the section
        /// element, so ExistsSection still returns true afterwards. A missing section is a no-op.
        /// </summary>
        internal void ClearSection(string section)
        {
            XmlNode documentElement = doc.DocumentElement;
            XmlNode xmlNode = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section));
            if (xmlNode == null)
            {
                return;
            }

            xmlNode.RemoveAll();
        }

        /// <summary>
        /// Removes only the first child matching pole. Any further children with the same name
        /// remain.
        /// </summary>
        internal void DeletePoleWSekcji(string section, string pole)
        {
            XmlNode documentElement = doc.DocumentElement;
            XmlNode xmlNode = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section));
            if (xmlNode == null)
            {
                return;
            }

            XmlNode xmlNode1 = xmlNode.SelectSingleNode(pole);
            if (xmlNode1 != null)
            {
                xmlNode.RemoveChild(xmlNode1);
            }
        }

        /// <summary>
        /// Appends the XML declaration and the root element. It must run only on an empty document,
        /// because XmlDocument refuses a second root element.
        /// </summary>
        protected void CreateSettingsDocument()
        {
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            doc.AppendChild(doc.CreateElement(rootName));
        }

        /// <summary>
        /// Writes doc to fileName. Any failure, including a null fileName from the stream or
        /// XmlDocument constructors, is logged and swallowed, so the caller gets no signal that
        /// nothing was saved.
        /// </summary>
        internal void Flush()
        {
            try
            {
                doc.Save(fileName);
            }
            catch (Exception e)
            {
                SymbolEditor.Logger.LogError("Can not save xml file. Exception is: " + e.Message);
                SymbolEditor.Logger.LogError(e);
            }
        }

        /// <summary>
        /// The first removal works only when the section is a direct child of the root element. For
        /// a nested path such as "A/B", RemoveChild throws because the node is not its child, and
        /// the fallback removes it from its real parent.
        /// </summary>
        internal void RemoveSection(string section)
        {
            XmlNode documentElement = doc.DocumentElement;
            XmlNode xmlNode = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section));
            if (xmlNode == null)
            {
                return;
            }

            try
            {
                documentElement.RemoveChild(xmlNode);
            }
            catch
            {
                xmlNode.ParentNode.RemoveChild(xmlNode);
            }
        }

        /// <summary>
        /// Same as Flush, with the same logging and swallowing of errors.
        /// </summary>
        internal void Save()
        {
            Flush();
        }

        /// <summary>
        /// Reads an attribute stored on the section element itself, not on an entry inside it.
        /// Example: for &lt;Settings&gt;&lt;Okno szer="5"/&gt;&lt;/Settings&gt;,
        /// ReadSectionOpcje("Okno", "szer", "0") returns "5". A missing section, missing attribute
        /// or empty option name gives defaultValue.
        /// </summary>
        internal string ReadSectionOpcje(string section, string nazwaOpcji, string defaultValue)
        {
            XmlNode documentElement = doc.DocumentElement;
            XmlNode xmlNode = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section));
            if (xmlNode == null)
            {
                return defaultValue;
            }

            if (string.IsNullOrEmpty(nazwaOpcji))
            {
                return defaultValue;
            }

            XmlAttribute attribute = xmlNode.Attributes[nazwaOpcji];
            if (attribute != null)
            {
                return attribute.Value;
            }

            return defaultValue;
        }

        /// <summary>
        /// Picks the root's child by position, counting every child node rather than elements only.
        /// An index outside 0..Count-1 returns defaultValue. An empty option name falls back to the
        /// "value" attribute.
        /// </summary>
        internal string ReadSectionOpcje(int numberSection, string nazwaOpcji, string defaultValue)
        {
            XmlNode documentElement = doc.DocumentElement;
            XmlNode xmlNode = documentElement.SelectSingleNode(string.Concat('/', rootName));
            string value = defaultValue;
            if (xmlNode.ChildNodes.Count > numberSection && numberSection > -1)
            {
                xmlNode = xmlNode.ChildNodes[numberSection];
                if (xmlNode == null)
                {
                    return defaultValue;
                }

                if (string.IsNullOrEmpty(nazwaOpcji))
                {
                    nazwaOpcji = "value";
                }

                XmlAttribute valueNode = xmlNode.Attributes[nazwaOpcji];
                if (valueNode == null)
                {
                    return defaultValue;
                }

                value = valueNode.Value;
                if (value == null)
                {
                    return defaultValue;
                }
            }

            return value;
        }

        /// <summary>
        /// Name of the root's child at the given position. XmlNodeList returns null for an index
        /// outside the list, and that null is passed through.
        /// </summary>
        internal string GetSectionName(int numberSection)
        {
            XmlNode documentElement = doc.DocumentElement;
            XmlNode xmlNode = documentElement.SelectSingleNode(string.Concat('/', rootName));

            xmlNode = xmlNode.ChildNodes[numberSection];

            if (xmlNode != null)
            {
                return xmlNode.Name;
            }

            return null;
        }

        /// <summary>
        /// The entry name doubles as the default, so a missing entry returns its own key; for
        /// example, ReadString("Menu", "Plik") returns "Plik" when that entry is absent.
        /// </summary>
        internal string ReadString(string section, string name)
        {
            return ReadString(section, name, name);
        }

        /// <summary>
        /// Defaults to turning the escapes \n and \t in the stored value into real characters.
        /// </summary>
        internal string ReadString(string section, string name, string defaultValue)
        {
            return ReadString(section, name, defaultValue, true);
        }

        /// <summary>
        /// The name is rewritten into the form used for the stored element, because XML element
        /// names cannot contain commas or start with a digit. Example: "1,5" becomes "1_5" and then
        /// "_1_5". The value comes from the entry's "value" attribute. Every failure path,
        /// including a thrown exception, returns defaultValue.
        /// </summary>
        internal string ReadString(string section, string name, string defaultValue, bool replaceSpecialSymbols)
        {
            try
            {
                if (name.Contains(","))
                {
                    name = name.Replace(",", "_");
                }

                if ((name.Length > 0) && char.IsDigit(name, 0))
                {
                    name = "_" + name;
                }

                XmlNode documentElement = doc.DocumentElement;
                // A document loaded at design time or from a null stream has no root element, and
                // this path returns the default instead of failing.
                if (documentElement == null)
                {
                    return defaultValue;
                }

                // An empty section would make the XPath end in "/", so it is answered with the
                // default before the query is built.
                if (section == "")
                {
                    return defaultValue;
                }

                XmlNode root = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section));
                if (root == null)
                {
                    return defaultValue;
                }

                if (name.Length == 0)
                {
                    return defaultValue;
                }

                XmlNode node = root.SelectSingleNode(name);
                if (node == null)
                {
                    return defaultValue;
                }

                XmlAttributeCollection attributeCollection = node.Attributes;
                foreach (XmlAttribute attribute in attributeCollection)
                {
                    if (attribute.Name == "value")
                    {
                        // The two-character sequence backslash-n becomes a newline and backslash-t
                        // becomes eight spaces. Example: a stored "a\nb" in that escaped form is
                        // returned as two lines.
                        if (replaceSpecialSymbols)
                        {
                            return attribute.Value.Replace("\\n", "\n").Replace("\\t", "        ");
                        }
                        else
                        {
                            return attribute.Value;
                        }
                    }
                }

                return defaultValue;
            }
            catch (Exception e)
            {
                // Errors such as an invalid XPath built from section or name are logged, and the
                // default is returned.
                SymbolEditor.Logger.LogError(e);

                return defaultValue;
            }
        }

        /// <summary>
        /// Returns {R, G, B} read from the entry's attributes in that order. A missing section,
        /// missing entry or missing component leaves 0. A value that does not parse also gives 0,
        /// because int.TryParse sets its output to 0 on failure. No range check is applied, so 300
        /// comes back as 300.
        /// </summary>
        internal int[] ReadRGB(string section, string name)
        {
            int[] empty = new int[3];
            if (name.Contains(","))
            {
                name = name.Replace(",", "_");
            }

            if ((name.Length > 0) && char.IsDigit(name, 0))
            {
                name = "_" + name;
            }

            XmlNode documentElement = doc.DocumentElement;
            XmlNode root = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section));
            if (root == null)
            {
                return empty;
            }

            if (name.Length == 0)
            {
                return empty;
            }

            XmlNode node = root.SelectSingleNode(name);
            if (node == null)
            {
                return empty;
            }

            XmlAttributeCollection attributeCollection = node.Attributes;
            foreach (XmlAttribute attribute in attributeCollection)
            {
                if (attribute.Name == "R")
                {
                    int i = 0;
                    int.TryParse(attribute.Value.Replace("\\n", "\n").Replace("\\t", "        "), out i);
                    empty[0] = i;
                }

                if (attribute.Name == "G")
                {
                    int j = 0;
                    int.TryParse(attribute.Value.Replace("\\n", "\n").Replace("\\t", "        "), out j);
                    empty[1] = j;
                }

                if (attribute.Name == "B")
                {
                    int k = 0;
                    int.TryParse(attribute.Value.Replace("\\n", "\n").Replace("\\t", "        "), out k);
                    empty[2] = k;
                }
            }

            return empty;
        }

        /// <summary>
        /// Each attribute pass starts from the current defaultValue, which is reassigned at the end
        /// of the pass, so components carry over from one attribute to the next. Example: default
        /// (10,20,30) with R="200" and G="x" gives (200,20,30) after the first pass and keeps it
        /// after the second. Once the entry has any attribute, the result's alpha is 255. A
        /// component outside 0..255 makes Color.FromArgb throw.
        /// </summary>
        internal Color ReadRGB(string section, string name, Color defaultValue)
        {
            if (name.Contains(","))
            {
                name = name.Replace(",", "_");
            }

            if ((name.Length > 0) && char.IsDigit(name, 0))
            {
                name = "_" + name;
            }

            XmlNode documentElement = doc.DocumentElement;
            XmlNode root = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section));
            if (root == null)
            {
                return defaultValue;
            }

            if (name.Length == 0)
            {
                return defaultValue;
            }

            XmlNode node = root.SelectSingleNode(name);
            if (node == null)
            {
                return defaultValue;
            }

            XmlAttributeCollection attributeCollection = node.Attributes;
            foreach (XmlAttribute attribute in attributeCollection)
            {
                int r = defaultValue.R;
                int g = defaultValue.G;
                int b = defaultValue.B;
                if (attribute.Name == "R")
                {
                    int i = 0;
                    if (int.TryParse(attribute.Value.Replace("\\n", "\n").Replace("\\t", "        "), out i))
                    {
                        r = i;
                    }
                }

                if (attribute.Name == "G")
                {
                    int j = 0;
                    if (int.TryParse(attribute.Value.Replace("\\n", "\n").Replace("\\t", "        "), out j))
                    {
                        g = j;
                    }
                }

                if (attribute.Name == "B")
                {
                    int k = 0;
                    if (int.TryParse(attribute.Value.Replace("\\n", "\n").Replace("\\t", "        "), out k))
                    {
                        b = k;
                    }
                }

                defaultValue = Color.FromArgb(r, g, b);
            }

            return defaultValue;
        }

        /// <summary>
        /// As with ReadString, the entry name is used as the default when nothing is found.
        /// </summary>
        internal string ReadStringExactValue(string section, string name, string which_value)
        {
            return ReadStringExactValue(section, name, which_value, name);
        }

        /// <summary>
        /// Like ReadString, but returns the attribute named which_value instead of "value", with
        /// the same name rewriting and the same \n and \t unescaping.
        /// </summary>
        internal string ReadStringExactValue(string section, string name, string which_value, string defaultValue)
        {
            if (name.Contains(","))
            {
                name = name.Replace(",", "_");
            }

            if ((name.Length > 0) && char.IsDigit(name, 0))
            {
                name = "_" + name;
            }

            XmlNode documentElement = doc.DocumentElement;
            XmlNode root = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section));
            if (root == null)
            {
                return defaultValue;
            }

            if (name.Length == 0)
            {
                return defaultValue;
            }

            XmlNode node = root.SelectSingleNode(name);
            if (node == null)
            {
                return defaultValue;
            }

            XmlAttributeCollection attributeCollection = node.Attributes;
            foreach (XmlAttribute attribute in attributeCollection)
            {
                if (attribute.Name == which_value)
                {
                    return attribute.Value.Replace("\\n", "\n").Replace("\\t", "        ");
                }
            }

            return defaultValue;
        }

        /// <summary>
        /// Looks under section/subsection. Only the entry name is rewritten for commas and leading
        /// digits; section and subsection go into the XPath as given.
        /// </summary>
        internal string ReadSubSectionStringExactValue(string section, string subsection, string name, string which_value, string defaultValue)
        {
            if (name.Contains(","))
            {
                name = name.Replace(",", "_");
            }

            if ((name.Length > 0) && char.IsDigit(name, 0))
            {
                name = "_" + name;
            }

            XmlNode documentElement = doc.DocumentElement;
            XmlNode root = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section, '/', subsection));
            if (root == null)
            {
                return defaultValue;
            }

            if (name.Length == 0)
            {
                return defaultValue;
            }

            XmlNode node = root.SelectSingleNode(name);
            if (node == null)
            {
                return defaultValue;
            }

            XmlAttributeCollection attributeCollection = node.Attributes;
            foreach (XmlAttribute attribute in attributeCollection)
            {
                if (attribute.Name == which_value)
                {
                    return attribute.Value.Replace("\\n", "\n").Replace("\\t", "        ");
                }
            }

            return defaultValue;
        }


        /// <summary>
        /// Returns every attribute value of the entry in stored attribute order, with no names and
        /// no unescaping. It reads back the value, value1, value2 attributes written by
        /// WriteAllValues. A missing section or entry gives an empty list.
        /// </summary>
        internal List<string> ReadAllValues(string section, string name)
        {
            if (name.Contains(","))
            {
                name = name.Replace(",", "_");
            }

            if ((name.Length > 0) && char.IsDigit(name, 0))
            {
                name = "_" + name;
            }

            List<string> list = new List<string>();
            XmlNode documentElement = doc.DocumentElement;
            XmlNode root = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section));
            if (root == null)
            {
                return list;
            }

            if (name.Length == 0)
            {
                return list;
            }

            XmlNode node = root.SelectSingleNode(name);
            if (node == null)
            {
                return list;
            }

            XmlAttributeCollection attributeCollection = node.Attributes;
            foreach (XmlAttribute attribute in attributeCollection)
            {
                list.Add(attribute.Value);
            }

            return list;
        }

        /// <summary>
        /// For each name in nods found under the section, builds a list starting with that name,
        /// followed by the values of attributes named in attributList. Those values follow the
        /// order of the entry's attributes, not the order of attributList. Entries without sortKey,
        /// or whose key equals notThis, are skipped. The section must exist. A non-numeric key, or
        /// a key already present, throws to the caller.
        /// </summary>
        internal SortedList<object, List<string>> ReadSectionValues(string sortKey, List<string> attributList, string section, List<string> nods, string notThis)
        {
            SortedList<object, List<string>> listinfo = new SortedList<object, List<string>>();
            XmlNode documentElement = doc.DocumentElement;
            XmlNode root = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section));
            foreach (var nod in nods)
            {
                var innerlist = new List<string>();
                XmlNode node = root.SelectSingleNode(nod);
                if (node != null)
                {
                    innerlist.Add(nod);
                    XmlAttributeCollection attributeCollection = node.Attributes;
                    object keyValue = null;
                    foreach (XmlAttribute attribute in attributeCollection)
                    {
                        if (attribute.Name == sortKey)
                        {
                            keyValue = attribute.Value;
                        }

                        foreach (var attri in attributList)
                        {
                            if (attribute.Name == attri)
                            {
                                innerlist.Add(attribute.Value);
                            }
                        }
                    }

                    if (keyValue != null && keyValue.ToString() != notThis)
                    {
                        // Keys are stored as Int16, so ordering is numeric. Example: entry A with
                        // poz="2" and entry B with poz="1" produce {1: ["B", …], 2: ["A", …]}.
                        listinfo.Add(Convert.ToInt16(keyValue), innerlist);
                    }
                }
            }

            return listinfo;
        }

        /// <summary>
        /// Maps each child's sortKey attribute to the child's element name. Values that parse as
        /// int become int keys; others stay strings. A missing section returns null, not an empty
        /// list. Example: a with k="2", b with k="1" and c with k="1" give {1: "b", 2: "a"}, and c
        /// is dropped as a duplicate.
        /// </summary>
        internal SortedList<object, string> GetSortedListFromSection(string sortKey, string section)
        {
            SortedList<object, string> sortedSection = new SortedList<object, string>();
            XmlNode documentElement = doc.DocumentElement;
            XmlNode root = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section));
            if (root == null)
            {
                return null;
            }

            foreach (XmlNode node in root.ChildNodes)
            {
                XmlAttributeCollection attributeCollection = node.Attributes;
                object keyValue = null;
                foreach (XmlAttribute attribute in attributeCollection)
                {
                    if (attribute.Name == sortKey)
                    {
                        keyValue = attribute.Value;
                    }
                }

                try
                {
                    int rez = 0;
                    // The duplicate check converts the key the same way Add does, so "01" and "1"
                    // both count as 1. When int and string keys are mixed, the comparison throws,
                    // and the empty catch below silently skips that child.
                    if ((keyValue != null) && !sortedSection.Keys.Contains(int.TryParse(keyValue.ToString(), out rez) ? (object)rez : keyValue))
                    {
                        if (int.TryParse(keyValue.ToString(), out rez))
                        {
                            sortedSection.Add(Convert.ToInt32(keyValue), node.Name);
                        }
                        else
                        {
                            sortedSection.Add(Convert.ToString(keyValue), node.Name);
                        }
                    }
                }
                catch
                {
                }
            }

            return sortedSection;
        }

        /// <summary>
        /// Produces "name=value" for each child. A child without a "value" attribute gives "name=".
        /// </summary>
        internal List<string> ReadeSectionAndValues(string section)
        {
            XmlNode documentElement = doc.DocumentElement;
            XmlNode xmlNode = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section));
            List<string> list = new List<string>();
            if (xmlNode == null)
            {
                return list;
            }

            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                XmlAttributeCollection attributeCollection = node.Attributes;
                string val = "";
                foreach (XmlAttribute attribute in attributeCollection)
                {
                    if (attribute.Name == "value")
                    {
                        val = attribute.Value;
                    }
                }

                list.Add(node.Name + "=" + val);
            }

            return list;
        }

        /// <summary>
        /// Only checks that the path resolves; the section may be empty.
        /// </summary>
        internal bool ExistsSection(string section)
        {
            XmlNode documentElement = doc.DocumentElement;
            XmlNode xmlNode = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section));
            return xmlNode != null;
        }

        /// <summary>
        /// Names of the section's child nodes in document order. If the document kept its comments,
        /// those appear as "#comment".
        /// </summary>
        internal List<string> ReadeSection(string section)
        {
            XmlNode documentElement = doc.DocumentElement;
            XmlNode xmlNode = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section));
            List<string> list = new List<string>();
            if (xmlNode == null)
            {
                return list;
            }

            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                list.Add(node.Name);
            }

            return list;
        }

        /// <summary>
        /// Child names under section/subsection; a missing path gives an empty list.
        /// </summary>
        internal List<string> ReadSubSection(string section, string subsection)
        {
            XmlNode documentElement = doc.DocumentElement;
            XmlNode xmlNode = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section, '/', subsection));
            List<string> list = new List<string>();
            if (xmlNode == null)
            {
                return list;
            }

            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                list.Add(node.Name);
            }

            return list;
        }

        /// <summary>
        /// Maps child names to their valueName attribute, skipping comments and empty or missing
        /// values. A missing subsection returns null rather than an empty dictionary. Two children
        /// with the same name make Dictionary.Add throw to the caller.
        /// </summary>
        internal Dictionary<string, string> ReadSubSectionNameAndValue(string section, string subsection, string valueName)
        {
            XmlNode documentElement = doc.DocumentElement;
            XmlNode xmlNode = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section, '/', subsection));
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (xmlNode == null)
            {
                return null;
            }

            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Comment)
                {
                    XmlAttributeCollection attributeCollection = node.Attributes;
                    string val = attributeCollection[valueName]?.InnerText;
                    if (string.IsNullOrEmpty(val) == false)
                    {
                        dic.Add(node.Name, val);
                    }
                }
            }

            return dic;
        }

        /// <summary>
        /// Number of child nodes of the root element. Any failure, such as a document without a
        /// root element, counts as 0.
        /// </summary>
        internal int GetSectionCount()
        {
            if (doc != null)
            {
                var rootel = doc.DocumentElement;
                try
                {
                    var root = rootel.SelectSingleNode(string.Concat('/', rootName));
                    return root.ChildNodes.Count;
                }
                catch
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// A missing section makes root null, and the NullReferenceException is caught, so a
        /// missing section and an empty one both return 0.
        /// </summary>
        internal int GetSectionItemsCount(string section)
        {
            XmlNode documentElement = doc.DocumentElement;
            try
            {
                XmlNode root = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section));
                return root.ChildNodes.Count;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Counts the children of the root's child at the given position. Out of range gives null
        /// and then 0.
        /// </summary>
        internal int GetSectionItemsCount(int sectionNumber)
        {
            XmlNode documentElement = doc.DocumentElement;
            try
            {
                XmlNode root = documentElement.SelectSingleNode(string.Concat('/', rootName));
                root = root.ChildNodes[sectionNumber];
                if (root == null)
                {
                    return 0;
                }

                return root.ChildNodes.Count;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Names, not values, of the entry's attributes in stored order. Null when the entry is
        /// missing or the lookup fails.
        /// </summary>
        internal List<string> ReadeNameAllExternValues(string section, string pole)
        {
            XmlNode documentElement = doc.DocumentElement;
            try
            {
                XmlNode root = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section, '/', pole));
                if (root == null)
                {
                    return null;
                }

                List<string> result = new List<string>();
                for (int i = 0; i < root.Attributes.Count; i++)
                {
                    result.Add(root.Attributes[i].Name);
                }

                return result;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Attribute name-to-value map of one entry; null when the entry is missing or the lookup
        /// fails.
        /// </summary>
        internal Dictionary<string, string> ReadeAllValues(string section, string pole)
        {
            XmlNode documentElement = doc.DocumentElement;
            try
            {
                XmlNode root = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section, '/', pole));
                if (root == null)
                {
                    return null;
                }

                Dictionary<string, string> dic = new Dictionary<string, string>();
                for (int i = 0; i < root.Attributes.Count; i++)
                {
                    dic.Add(root.Attributes[i].Name, root.Attributes[i].Value);
                }

                return dic;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same as the two-argument overload, but the entry sits directly under the root element.
        /// </summary>
        internal Dictionary<string, string> ReadeAllValues(string pole)
        {
            XmlNode documentElement = doc.DocumentElement;
            try
            {
                XmlNode root = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', pole));
                if (root == null)
                {
                    return null;
                }

                Dictionary<string, string> dic = new Dictionary<string, string>();
                for (int i = 0; i < root.Attributes.Count; i++)
                {
                    dic.Add(root.Attributes[i].Name, root.Attributes[i].Value);
                }

                return dic;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Maps each child with a valueName attribute to that value. Any exception, including two
        /// children with the same name, makes the whole call return null instead of a partial
        /// dictionary.
        /// </summary>
        internal Dictionary<string, string> ReadAllSetcionElements(string sekcja, string valueName)
        {
            XmlNode documentElement = doc.DocumentElement;
            var dic = new Dictionary<string, string>();
            try
            {
                XmlNode root = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', sekcja));
                if (root == null)
                {
                    return null;
                }

                foreach (XmlNode node in root.ChildNodes)
                {
                    XmlAttributeCollection attributeCollection = node.Attributes;
                    string val = null;
                    foreach (XmlAttribute attribute in attributeCollection)
                    {
                        if (attribute.Name == valueName)
                        {
                            val = attribute.Value;
                        }
                    }

                    if (val != null)
                    {
                        dic.Add(node.Name, val);
                    }
                }
            }
            catch
            {
                return null;
            }

            return dic;
        }

        /// <summary>
        /// Attribute map of the section's child at position numerPola; an out-of-range position
        /// gives null.
        /// </summary>
        internal Dictionary<string, string> ReadeAllValues(string section, int numerPola)
        {
            XmlNode documentElement = doc.DocumentElement;
            try
            {
                XmlNode root = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section));
                if (root == null)
                {
                    return null;
                }

                root = root.ChildNodes[numerPola];
                if (root == null)
                {
                    return null;
                }

                Dictionary<string, string> dic = new Dictionary<string, string>();
                for (int i = 0; i < root.Attributes.Count; i++)
                {
                    dic.Add(root.Attributes[i].Name, root.Attributes[i].Value);
                }

                return dic;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Element name of the section's child at position numerPola, or null.
        /// </summary>
        internal string ReadeNameField(string section, int numerPola)
        {
            XmlNode documentElement = doc.DocumentElement;
            try
            {
                XmlNode root = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section));
                if (root == null)
                {
                    return null;
                }

                root = root.ChildNodes[numerPola];
                if (root == null)
                {
                    return null;
                }

                return root.Name;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// pole is turned into text by string.Concat, so a number or any object's ToString can name
        /// the entry. The node returned is the live one, so changes to it change doc, unlike the
        /// clone from ZwrocNode.
        /// </summary>
        internal XmlNode GetXmlNode(string section, object pole)
        {
            XmlNode documentElement = doc.DocumentElement;
            try
            {
                XmlNode root = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section, '/', pole));
                if (root == null)
                {
                    return null;
                }

                return root;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// One "value" string per child, with "" where it is missing. It walks the same ChildNodes
        /// as ReadeSection, so both lists line up index by index.
        /// </summary>
        internal List<string> ReadeSectionValues(string section)
        {
            XmlNode documentElement = doc.DocumentElement;
            XmlNode xmlNode = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section));
            List<string> list = new List<string>();
            if (xmlNode == null)
            {
                return list;
            }

            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                XmlAttributeCollection attributeCollection = node.Attributes;
                string val = "";
                foreach (XmlAttribute attribute in attributeCollection)
                {
                    if (attribute.Name == "value")
                    {
                        val = attribute.Value;
                    }
                }

                list.Add(val);
            }

            return list;
        }

        /// <summary>
        /// Uses "" as the placeholder for children that lack the attribute.
        /// </summary>
        internal List<string> ReadeSectionValues(string section, string valueName)
        {
            return ReadeSectionValues(section, valueName, "");
        }

        /// <summary>
        /// A null or empty valueName means "value". Each child contributes exactly one item,
        /// defaultValue when the attribute is absent, so positions match the children.
        /// </summary>
        internal List<string> ReadeSectionValues(string section, string valueName, string defaultValue)
        {
            if ((valueName == null) || (valueName == ""))
            {
                valueName = "value";
            }

            XmlNode documentElement = doc.DocumentElement;
            XmlNode xmlNode = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section));
            List<string> list = new List<string>();
            if (xmlNode == null)
            {
                return list;
            }

            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                XmlAttributeCollection attributeCollection = node.Attributes;
                string val = defaultValue;
                foreach (XmlAttribute attribute in attributeCollection)
                {
                    if (attribute.Name == valueName)
                    {
                        val = attribute.Value;
                    }
                }

                list.Add(val);
            }

            return list;
        }

        /// <summary>
        /// With no section given, lists the root element's children. Errors are swallowed and give
        /// whatever was collected, usually an empty list.
        /// </summary>
        internal List<string> ReadAllSectionName(string _sekcja)
        {
            List<string> sln = new List<string>();
            XmlNode documentElement = doc.DocumentElement;
            string section = string.Concat('/', rootName);
            if (_sekcja != null && _sekcja.Length > 0)
            {
                section = string.Concat(section, '/', _sekcja);
            }

            try
            {
                XmlNode root = documentElement.SelectSingleNode(section);
                if (root != null)
                {
                    for (int i = 0; i < root.ChildNodes.Count; i++)
                    {
                        sln.Add(root.ChildNodes[i].Name);
                    }
                }
            }
            catch
            {
            }

            return sln;
        }

        /// <summary>
        /// For each child, a list of all its attribute values in stored order, without names.
        /// </summary>
        internal List<List<string>> ReadeSectionNamesAndAllValues(string section)
        {
            XmlNode documentElement = doc.DocumentElement;
            XmlNode xmlNode = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section));
            List<List<string>> list = new List<List<string>>();
            if (xmlNode == null)
            {
                return list;
            }

            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                XmlAttributeCollection attributeCollection = node.Attributes;
                List<string> insideList = new List<string>();
                foreach (XmlAttribute attribute in attributeCollection)
                {
                    insideList.Add(attribute.Value);
                }

                list.Add(insideList);
            }

            return list;
        }


        /// <summary>
        /// Fixed-width layout; max_szerokosc is used only in percentage mode, so the 1 passed here
        /// has no effect.
        /// </summary>
        internal TabelaNaglowek StworzTabelaNaglowek(string section)
        {
            return StworzTabelaNaglowek(section, false, 1);
        }


        /// <summary>
        /// The section's first child lists the column definitions and its second child lists the
        /// header rows. The section therefore needs at least two children, because a missing second
        /// child fails when its rows are read. Widths of visible columns are collected in order.
        /// Each cell then takes vspan consecutive visible columns and its width is their total, so
        /// a row's vspan values must not add up to more than the number of visible columns.
        /// </summary>
        internal TabelaNaglowek StworzTabelaNaglowek(string section, bool procentowo, int max_szerokosc)
        {
            XmlNode documentElement = doc.DocumentElement;
            XmlNode structure = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section));
            if (structure == null)
            {
                return null;
            }

            if (!structure.HasChildNodes)
            {
                return null;
            }

            XmlNode kolumny = structure.ChildNodes[0];
            List<int> szerokosci_kolumn = new List<int>();
            for (int i = 0; i < kolumny.ChildNodes.Count; i++)
            {
                XmlNode kolumna = kolumny.ChildNodes.Item(i);
                XmlAttributeCollection attributeCollection = kolumna.Attributes;
                int width = 0;
                // A column counts only when it has visible="true"; a missing or unparsable flag
                // hides the column.
                bool visible = false;
                foreach (XmlAttribute attribute in attributeCollection)
                {
                    // Percentage mode reads percentwidth and fixed mode reads width; a value that
                    // does not parse becomes 0.
                    if (procentowo)
                    {
                        if (attribute.Name == "percentwidth")
                        {
                            int rez = 0;
                            int.TryParse(attribute.Value, out rez);
                            width = rez;
                        }
                    }
                    else
                    {
                        if (attribute.Name == "width")
                        {
                            int rez = 0;
                            int.TryParse(attribute.Value, out rez);
                            width = rez;
                        }
                    }

                    if (attribute.Name == "visible")
                    {
                        bool visbil = false;
                        bool.TryParse(attribute.Value, out visbil);
                        visible = visbil;
                    }
                }

                if (visible)
                {
                    szerokosci_kolumn.Add(width);
                }
            }

            TabelaNaglowek tn = new TabelaNaglowek();
            tn.szerokosci_kolumn = szerokosci_kolumn;
            XmlNode wiersze = structure.ChildNodes[1];
            List<TabelaNaglowek.Wiersz> liczba_wierszy = new List<TabelaNaglowek.Wiersz>();
            for (int j = 0; j < wiersze.ChildNodes.Count; j++)
            {
                TabelaNaglowek.Wiersz wiersz = new TabelaNaglowek.Wiersz();
                XmlNode wiersz_info = wiersze.ChildNodes.Item(j);
                XmlAttributeCollection attributeCollection = wiersz_info.Attributes;
                foreach (XmlAttribute attribute in attributeCollection)
                {
                    if (attribute.Name == "height")
                    {
                        int rez = 0;
                        int.TryParse(attribute.Value, out rez);
                        // Only a positive height is applied; otherwise Wysokosc_wiersza keeps the
                        // value set by TabelaNaglowek.Wiersz.
                        if (rez > 0)
                        {
                            wiersz.Wysokosc_wiersza = rez;
                        }
                    }
                }

                List<TabelaNaglowek.Wiersz.Kolumna> lk = new List<TabelaNaglowek.Wiersz.Kolumna>();
                int suma = 0;
                for (int k = 0; k < wiersz_info.ChildNodes.Count; k++)
                {
                    TabelaNaglowek.Wiersz.Kolumna kol = new TabelaNaglowek.Wiersz.Kolumna();
                    XmlNode colName = wiersz_info.ChildNodes.Item(k);
                    kol.name = colName.Name;
                    kol.pionowo = false;
                    XmlAttributeCollection attColNames = colName.Attributes;
                    foreach (XmlAttribute attribute in attColNames)
                    {
                        if (attribute.Name == "hspan")
                        {
                            int rez = 0;
                            int.TryParse(attribute.Value, out rez);
                            kol.hspan = rez;
                        }

                        if (attribute.Name == "vspan")
                        {
                            int rez = 0;
                            int.TryParse(attribute.Value, out rez);
                            kol.vspan = rez;
                        }

                        if (attribute.Name == "verticalheader")
                        {
                            // verticalheader and fontsize fall back to false and 0 when they do
                            // not parse, because TryParse writes those values on failure.
                            bool.TryParse(attribute.Value, out bool ponionowy);
                            kol.pionowo = ponionowy;
                        }

                        if (attribute.Name == "fontsize")
                        {
                            float.TryParse(attribute.Value, out float font);
                            kol.fontSize = font;
                        }
                    }

                    int width = 0;
                    // Example: visible widths [50, 80, 70] and a row with vspan 1 then 2. The
                    // first cell sums index 0 to get 50, and suma becomes 1. The second cell sums
                    // indices 1 and 2 to get 150, and suma becomes 3. A cell without vspan gets
                    // width 0 and does not advance suma.
                    for (int l = suma; l < suma + kol.vspan; l++)
                    {
                        if (procentowo)
                        {
                            // In percentage mode each column is converted separately and the
                            // truncated results are summed.
                            width += PrzeliczZProcentow(tn.szerokosci_kolumn[l], max_szerokosc);
                        }
                        else
                        {
                            width += tn.szerokosci_kolumn[l];
                        }
                    }

                    suma += kol.vspan;
                    kol.width = width;
                    lk.Add(kol);
                }

                wiersz.kolumny = lk;
                liczba_wierszy.Add(wiersz);
            }

            if (procentowo)
            {
                foreach (TabelaNaglowek.Wiersz wiersz in liczba_wierszy)
                {
                    // Adds max_szerokosc minus Szerokosc_wiersza to the last cell of each row. A
                    // row with no cells would throw here.
                    int roznica = max_szerokosc - wiersz.Szerokosc_wiersza;
                    wiersz.kolumny[wiersz.kolumny.Count - 1].width += roznica;
                }
            }

            tn.wiersze = liczba_wierszy;
            return tn;
        }

        /// <summary>
        /// Decimal division keeps 33/100 as 0.33, where integer division would give 0. The final
        /// cast truncates toward zero. Example: 33 percent of 101 is 33.33, giving 33.
        /// </summary>
        internal static int PrzeliczZProcentow(int procentowo, int szerokosc_max)
        {
            int wynik = (int)((decimal)procentowo / 100m * szerokosc_max);
            return wynik;
        }

        /// <summary>
        /// Returns a deep, detached copy of the section, so editing it never touches doc. The
        /// section must exist, because a missing one leaves nothing to clone.
        /// </summary>
        internal XmlNode ZwrocNode(string section)
        {
            XmlNode documentElement = doc.DocumentElement;
            XmlNode xmlNode = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section));
            return xmlNode.Clone();
        }

        /// <summary>
        /// Walks the "/"-separated section path from the root element and creates each missing
        /// level. It then finds or creates the entry and sets its "value" attribute, leaving other
        /// attributes alone. Example: WriteString("Okno/Rozmiar", "szer", "640") yields
        /// &lt;Settings&gt;&lt;Okno&gt;&lt;Rozmiar&gt;&lt;szer value="640"/&gt;, which
        /// ReadString("Okno/Rozmiar", "szer") then returns. Errors are logged and swallowed.
        /// </summary>
        internal void WriteString(string section, string name, string value)
        {
            try
            {
                // Only whitespace is trimmed. A leading or trailing "/" produces an empty path
                // step, the lookup throws, and the outer catch logs it, so nothing is written.
                section = section.Trim();

                XmlNode documentElement = doc.DocumentElement;

                XmlNode xmlNode = documentElement.SelectSingleNode(string.Concat('/', rootName));
                foreach (string str in section.Split('/'))
                {
                    if (xmlNode.SelectSingleNode(str) != null)
                    {
                        xmlNode = xmlNode.SelectSingleNode(str);
                    }
                    else
                    {
                        xmlNode = xmlNode.AppendChild(doc.CreateElement(str));
                    }
                }

                XmlNode root;
                // If name is not usable as an XPath, SelectSingleNode throws and the entry is
                // created directly instead of looked up.
                try
                {
                    root = xmlNode.SelectSingleNode(name);
                }
                catch
                {
                    root = xmlNode.AppendChild(doc.CreateElement(name));
                }

                if (root == null)
                {
                    root = xmlNode.AppendChild(doc.CreateElement(name));
                }

                // SetAttributeNode returns the existing "value" attribute when there is one, so a
                // repeat write overwrites it in place and does not add a duplicate.
                XmlAttribute xa = ((XmlElement)root).SetAttributeNode("value", "");
                xa.Value = value;
            }
            catch (Exception e)
            {
                SymbolEditor.Logger.LogError(e);
            }
        }

        /// <summary>
        /// Same path walk as WriteString, but writes the attribute named valueName. It does not
        /// trim section and does not catch errors, so failures reach the caller.
        /// </summary>
        internal void WriteExString(string section, string name, string valueName, string value)
        {
            XmlNode documentElement = doc.DocumentElement;
            XmlNode xmlNode = documentElement.SelectSingleNode(string.Concat('/', rootName));
            foreach (string str in section.Split('/'))
            {
                if (xmlNode.SelectSingleNode(str) != null)
                {
                    xmlNode = xmlNode.SelectSingleNode(str);
                }
                else
                {
                    xmlNode = xmlNode.AppendChild(doc.CreateElement(str));
                }
            }

            XmlNode root;
            try
            {
                root = xmlNode.SelectSingleNode(name);
            }
            catch
            {
                root = xmlNode.AppendChild(doc.CreateElement(name));
            }

            if (root == null)
            {
                root = xmlNode.AppendChild(doc.CreateElement(name));
            }

            XmlAttribute xa = ((XmlElement)root).SetAttributeNode(valueName, "");
            xa.Value = value;
        }

        /// <summary>
        /// Keeps attributes already on the entry; only the ones written are replaced.
        /// </summary>
        internal void WriteAllValues(string section, string name, List<string> lista)
        {
            WriteAllValues(section, name, lista, false);
        }

        /// <summary>
        /// The first item goes to "value" and later items to "value1", "value2" and so on. Example:
        /// ["a","b","c"] gives value="a" value1="b" value2="c". Without clearOldValues a value3
        /// from an earlier, longer list survives and ReadAllValues returns it too. A missing
        /// section is created through CreateXMLSection.
        /// </summary>
        internal void WriteAllValues(string section, string name, List<string> lista, bool clearOldValues)
        {
            XmlNode documentElement = doc.DocumentElement;
            XmlNode xmlNode = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section));
            if (xmlNode == null)
            {
                CreateXMLSection(section);
                xmlNode = documentElement.SelectSingleNode(string.Concat('/', rootName, '/', section));
            }

            if (xmlNode == null)
            {
                SymbolEditor.Logger.LogError("Error: XmlNode s still  null in function Napicy.cs -> WriteAllValues -> CreateXMLSection(section); -> s = root.SelectSingleNode('/' + rootName + '/' + section);");
                return;
            }

            XmlNode root = xmlNode.SelectSingleNode(name);
            if (root == null)
            {
                root = xmlNode.AppendChild(doc.CreateElement(name));
            }

            if (clearOldValues)
            {
                root.Attributes.RemoveAll();
            }

            int num = 0;
            foreach (string str in lista)
            {
                if (num == 0)
                {
                    XmlAttribute xmlAttribute0 = ((XmlElement)root).SetAttributeNode("value", "");
                    xmlAttribute0.Value = str;
                }
                else
                {
                    XmlAttribute xmlAttribute0 = ((XmlElement)root).SetAttributeNode("value" + num, "");
                    xmlAttribute0.Value = str;
                }

                num++;
            }
        }

        /// <summary>
        /// Writes to an entry directly under the root element. Numbering here starts at "value1",
        /// so ["a","b"] gives value1="a" value2="b" with no plain "value" attribute, and ReadString
        /// on this entry returns its default.
        /// </summary>
        internal void WriteAllValues(string name, List<string> lista, bool clearOldValues)
        {
            XmlNode documentElement = doc.DocumentElement;
            XmlNode node = documentElement.SelectSingleNode(string.Concat('/', rootName));
            if (node == null)
            {
                node = documentElement.SelectSingleNode(string.Concat('/', rootName));
            }

            if (node == null)
            {
                SymbolEditor.Logger.LogError("Error: XmlNode s still  null in function Napicy.cs -> WriteAllValues -> CreateXMLSection(section); -> s = root.SelectSingleNode('/' + rootName + '/' + section);");
                return;
            }

            XmlNode root = node.SelectSingleNode(name);
            if (root == null)
            {
                root = node.AppendChild(doc.CreateElement(name));
            }

            int num = 1;
            if (clearOldValues)
            {
                // Clearing happens before writing, so the entry ends up with exactly the new
                // list's attributes.
                root.Attributes.RemoveAll();
            }

            foreach (string str in lista)
            {
                XmlAttribute xmlAttribute = ((XmlElement)root).SetAttributeNode("value" + num, "");
                xmlAttribute.Value = str;
                num++;
            }
        }

        /// <summary>
        /// Creates a section path under the root element; returns 0 on success, -1 if the lookup
        /// failed and -2 for an empty path.
        /// </summary>
        internal int CreateXMLSection(string section)
        {
            return CreateXMLSection(string.Concat('/', rootName), section);
        }

        /// <summary>
        /// Creates one path segment per call and recurses on the rest. Example: "A/B" under
        /// "/Settings" ensures /Settings/A, then calls itself with "/Settings/A" and "B". Only the
        /// first level's return code reaches the caller; results of the nested calls are ignored.
        /// </summary>
        internal int CreateXMLSection(string rootSection, string section)
        {
            XmlNode xmlNode = null;
            XmlNode node = null;
            section = section.Trim('/');
            string[] strArray = section.Split('/');

            // Trimming slashes and splitting turns "" or "/" into a single empty segment, which is
            // rejected with -2.
            if (strArray[0].ToString() == null || strArray[0].ToString() == string.Empty)
            {
                return -2;
            }

            // If rootSection does not resolve, node is null, the next call throws inside the try,
            // and the method logs and returns -1.
            node = doc.SelectSingleNode(rootSection);
            try
            {
                // The query begins with "/", so it is evaluated from the document root whatever
                // node it is called on; node only decides where a missing segment is appended.
                xmlNode = node.SelectSingleNode(rootSection + '/' + strArray[0].ToString());
            }
            catch (Exception exception)
            {
                SymbolEditor.Logger.LogError("CreateXMLSection failed: SelectSingleNode(" + '/' + rootName + '/' + strArray[0].ToString() + "\n" + exception.ToString());
                return -1;
            }

            if (xmlNode == null)
            {
                xmlNode = node.AppendChild(doc.CreateElement(strArray[0].ToString()));
            }

            if (strArray.Length > 1)
            {
                string newRootSction = rootSection + '/' + strArray[0].ToString();
                // Drops the first segment and its slash. Example: "A/B/C" continues as "B/C" under
                // rootSection + "/A".
                string newSection = section.Substring(strArray[0].Length + 1);
                CreateXMLSection(newRootSction, newSection);
            }

            return 0;
        }

        /// <summary>
        /// The one document every read and write works on; it is replaced only by the constructors.
        /// </summary>
        private System.Xml.XmlDocument doc;

        /// <summary>
        /// Target of Flush and Save; null when the object was built from a stream or an
        /// XmlDocument.
        /// </summary>
        private string fileName;

        /// <summary>
        /// Name of the top element, used in every absolute path. It must match the document's
        /// actual root element, or every lookup finds nothing.
        /// </summary>
        private string rootName;
    }
}
