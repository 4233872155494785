/*
 * Wraps one XmlDocument that holds a settings or label tree and gives keyed access to it. Every
 * query builds an absolute XPath of the form /root/section[/subsection]/name, where the root
 * element name is fixed per instance. Each query reads either a child element's "value" attribute
 * or a named attribute, and the writers create missing path elements on the way down. Constructors
 * load from a file, a stream or an existing document, and some fall back to an empty root element
 * when the file cannot be found. Changes stay in memory until Flush or Save writes them to the
 * file name given at construction. Static helpers strip or detect inline formatting markers in
 * label text, and StworzTabelaNaglowek turns a header layout stored in the tree into column widths
 * and spanning cells.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Schematic
{
    /// <summary>
    /// All instance members share one loaded document and one root name, so a single instance
    /// serves exactly one settings or label tree.
    /// </summary>
    class Napisy
    {
        /// <summary>
        /// The in-memory tree that every reader queries and every writer mutates; it only reaches
        /// disk through Flush or Save.
        /// </summary>
        XmlDocument doc = null;
        /// <summary>
        /// Target path for Flush; it stays null for instances built from a stream or an
        /// XmlDocument, so those have no file to save to.
        /// </summary>
        string fileName = null;
        /// <summary>
        /// Name of the top-level element; every XPath in this class starts with '/' + rootName, so
        /// it must match the root element actually in the document.
        /// </summary>
        string rootName = null;

        /// <summary>
        /// Serializes the whole current tree into a new MemoryStream, which is positioned after the
        /// written bytes, so a reader must rewind it (Position = 0) before reading.
        /// </summary>
        internal MemoryStream CreateMemoryStream()
        {
            MemoryStream stream = new MemoryStream();
            doc.Save(stream);
            return stream;
        }

        /// <summary>
        /// Loads the file; with canCreateNew a broken file is deleted and the load retried until it
        /// succeeds or the missing file has been handled. A missing file raises
        /// FileNotFoundException, an IOException, and with canCreateNew set this becomes an empty
        /// document with just the root element.
        /// </summary>
        internal Napisy(string fileName, string rootSectionName, bool canCreateNew)
        {
            // The loop exists only so the general catch below can retry the load with continue; a
            // successful load or a handled failure reaches break.
            while (true)
            {
                this.fileName = fileName;
                rootName = rootSectionName;

                XmlReaderSettings settings = new XmlReaderSettings();
                settings.CloseInput = true;
                settings.IgnoreComments = true;

                // A fresh XmlDocument on each attempt, so nothing from a failed load attempt
                // carries over.
                doc = new XmlDocument();
                try
                {
                    // Loaded through the settings above, so comments in the file are not part of
                    // the tree and the readers meet only elements in a section.
                    using (XmlReader r = XmlReader.Create(fileName, settings))
                        doc.Load(r);
                }
                catch (IOException)
                {
                    // Without canCreateNew the missing file is an error at run time. In the
                    // Windows Forms designer (LicenseUsageMode.Designtime) it is swallowed
                    // instead, leaving an empty document so the designer can still open forms that
                    // use this class.
                    if (canCreateNew)
                    {
                        CreateSettingsDocument();
                    }
                    else
                        if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
                        {
                            throw new Exception("File [" + fileName + "] not found or is damage");
                        }
                }
                catch
                {
                    // Any other load failure, such as an XmlException for malformed content,
                    // deletes the file when canCreateNew is set. The next pass then hits
                    // FileNotFoundException, which is handled by the IOException branch and builds
                    // a new empty tree. Trace: broken file, then delete, then retry, then
                    // IOException, then CreateSettingsDocument, then break. Without canCreateNew
                    // the file stays and the failure is handled as a missing file is above.
                    if (canCreateNew)
                        File.Delete(fileName);
                    else
                        if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
                            throw new Exception("File [" + fileName + "] not found or is damage");
                        else
                            break;

                    // Pumps pending window messages between attempts, so the UI thread keeps
                    // handling input while the load is retried.
                    Application.DoEvents();
                    continue;
                }
                break;
            }
        }

        /// <summary>
        /// Variant that can read through an XmlReader when readOnly is set; every failure other than
        /// a missing file with canCreateNew ends in an exception, so a constructed instance holds a
        /// fully loaded file or, in that one case, an empty root element.
        /// </summary>
        internal Napisy(string fileName, string rootSectionName, bool readOnly, bool canCreateNew)
        {
            this.fileName = fileName;
            rootName = rootSectionName;

            XmlReaderSettings settings = new XmlReaderSettings();
            settings.CloseInput = true;
            settings.IgnoreComments = true;

            doc = new XmlDocument();
            // Holds the reader only in readOnly mode, so that it can be closed after the load.
            XmlReader r = null;
            try
            {
                // The readOnly path loads through XmlReader.Create with CloseInput and
                // IgnoreComments, so comments in the file are not part of the tree. The other path
                // uses XmlDocument.Load, which keeps them.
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
            catch (FileNotFoundException)
            {
                // With canCreateNew a missing file becomes an empty root element; otherwise the
                // exception below is thrown.
                if (canCreateNew)
                {
                    CreateSettingsDocument();
                }
                else
                    // This throw is not caught by the general handler below, because sibling catch
                    // clauses do not catch each other's exceptions; a missing file is therefore
                    // reported without being logged.
                    throw new Exception("File [" + fileName + "] not found or is damage");
            }
            catch (Exception ex)
            {
                // Every other load failure is logged twice, as a message and as the full
                // exception, and then rethrown with the file name attached; the reader is closed
                // first so that the file is not left open.
                if (r != null)
                    r.Close();
                Logger.LogError("Problem z utworzeniem Napisów\n" + ex.Message);
                Logger.LogError(ex);
                throw new Exception("Can't laod [" + fileName + "] error:" + ex.Message);
            }
            if (r != null)
            {
                r.Close();
                r = null;
            }
        }

        /// <summary>
        /// Loads the tree from a stream; fileName stays null. A null stream leaves the document
        /// with no root element, and ReadString then returns its default because DocumentElement is
        /// null.
        /// </summary>
        internal Napisy(Stream stream, string rootName)
        {
            this.rootName = rootName;
            doc = new XmlDocument();
            if (stream == null)
                return;
            try
            {
                // Only FileNotFoundException is handled here. Malformed content or other stream
                // errors reach the caller.
                doc.Load(stream);
            }
            catch (FileNotFoundException)
            {
                CreateSettingsDocument();
            }
        }

        /// <summary>
        /// Shortcut for the retrying constructor with the root element fixed to "Settings".
        /// </summary>
        internal Napisy(string fileName, bool canCreateNew)
            : this(fileName, "Settings", canCreateNew)
        {

        }

        /// <summary>
        /// Stream-based shortcut with the root element fixed to "Settings".
        /// </summary>
        internal Napisy(Stream stream)
            : this(stream, "Settings")
        {
        }

        /// <summary>
        /// Wraps an already built XmlDocument without copying it, so changes made through this
        /// instance also show in the caller's document and the other way round.
        /// </summary>
        internal Napisy(XmlDocument documentXML)
        {
            try
            {
                this.rootName = "Settings";
                // The root name is fixed to "Settings", so the passed document's root element must
                // have that name for any query to find it.
                this.doc = documentXML;
            }
            catch (FileNotFoundException)
            {
                CreateSettingsDocument();
            }
        }

        /// <summary>
        /// Replaces newlines, tab characters and the three inline markers with the same separator.
        /// Example with separator "|": "a\n/w/b" becomes "a||b". The text must not be null.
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
        /// Newlines and tabs become a single space and the markers are removed. Example:
        /// "a\n/w/b\tc" becomes "a b c".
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
        /// Separates newline handling from everything else and also turns the "/n/" sequence into a
        /// single slash. Example with separators " " and "": "x\n/k/y/n/z" becomes "x y/z". "/n/"
        /// is replaced last, after the markers.
        /// </summary>
        internal static string BezFormatowania(string tekst, string separator_dla_nowejlini, string separator_dla_pozostalych)
        {
            tekst = tekst.Replace("\n", separator_dla_nowejlini);
            tekst = tekst.Replace("\t", separator_dla_pozostalych);
            tekst = tekst.Replace("/w/", separator_dla_pozostalych);
            tekst = tekst.Replace("/k/", separator_dla_pozostalych);
            tekst = tekst.Replace("/m/", separator_dla_pozostalych);
            // "/n/" is a three-character sequence in the text, not the newline character handled
            // above.
            tekst = tekst.Replace("/n/", "/");
            return tekst;
        }

        /// <summary>
        /// True only for the three markers "/w/", "/k/" and "/m/"; newlines, tabs and "/n/" do not
        /// count. Example: "a\nb" gives false, "a/m/b" gives true.
        /// </summary>
        internal static bool CzyZawieraFormatowanie(string tekst)
        {
            bool ret = false;
            if (tekst.Contains("/w/"))
            {
                ret = true;
                return ret;
            }
            else
                if (tekst.Contains("/k/"))
                {
                    ret = true;
                    return ret;
                }
                else
                    if (tekst.Contains("/m/"))
                    {
                        ret = true;
                        return ret;
                    }
            return ret;
        }

        /// <summary>
        /// Empties a section but keeps the section element itself. A missing section is a no-op.
        /// </summary>
        internal void ClearSection(string section)
        {
            XmlNode root = doc.DocumentElement;
            XmlNode s = root.SelectSingleNode('/' + rootName + '/' + section);
            if (s == null)
                return;
            // RemoveAll drops the section's child elements and also its own attributes, so options
            // read by ReadSectionOpcje(string, ...) are lost too.
            s.RemoveAll();
        }

        /// <summary>
        /// Removes one field element from a section; only the first child matching pole is removed,
        /// and a missing section or field changes nothing.
        /// </summary>
        internal void DeletePoleWSekcji(string section, string pole)
        {
            XmlNode root = doc.DocumentElement;
            XmlNode s = root.SelectSingleNode('/' + rootName + '/' + section);
            if (s == null)
                return;
            XmlNode p = s.SelectSingleNode(pole);
            if (p != null)
                s.RemoveChild(p);
            return;
        }

        /// <summary>
        /// Builds a minimal document: a UTF-8 XML declaration followed by an empty root element
        /// named rootName. It expects an empty document, since a second root element cannot be
        /// appended.
        /// </summary>
        protected void CreateSettingsDocument()
        {
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            // rootName must already be set, which is why every constructor assigns it before
            // loading.
            doc.AppendChild(doc.CreateElement(rootName));
        }


        /// <summary>
        /// Writes the tree to fileName, replacing the file's contents. Errors are only logged, so
        /// the caller cannot tell whether the save happened.
        /// </summary>
        internal void Flush()
        {
            try
            {
                doc.Save(fileName);
            }
            catch (Exception exc)
            {
                Logger.LogError("Can not save xml file. Exception is: " + exc.Message);
                Logger.LogError(exc);
            }
        }

        /// <summary>
        /// Deletes a section element together with everything under it; a missing section is a
        /// no-op.
        /// </summary>
        internal void RemoveSection(string section)
        {
            XmlNode root = doc.DocumentElement;
            XmlNode sekcja = root.SelectSingleNode('/' + rootName + '/' + section);
            if (sekcja != null)
            {
                try
                {
                    // This works only when the section is a direct child of the root. For a nested
                    // path such as "a/b", RemoveChild throws because the node belongs to another
                    // parent, and the catch removes it from its actual parent instead.
                    root.RemoveChild(sekcja);
                }
                catch
                {
                    sekcja.ParentNode.RemoveChild(sekcja);
                }
            }
        }

        /// <summary>
        /// Same as Flush; both names write the current tree to fileName.
        /// </summary>
        internal void Save()
        {
            Flush();
        }

        /// <summary>
        /// Reads an attribute placed on the section element itself, not on one of its children. A
        /// missing section, an empty option name or a missing attribute all give defaultValue.
        /// </summary>
        internal string ReadSectionOpcje(string section, string nazwaOpcji, string defaultValue)
        {
            XmlNode root = doc.DocumentElement;
            XmlNode sekcja = root.SelectSingleNode('/' + rootName + '/' + section);
            if (sekcja == null)
                return defaultValue;
            if (string.IsNullOrEmpty(nazwaOpcji))
                return defaultValue;
            XmlAttribute attribute = sekcja.Attributes[nazwaOpcji];
            if (attribute != null)
            {
                return attribute.Value;
            }
            return defaultValue;
        }

        /// <summary>
        /// Addresses a section by its position among the root's child nodes and reads one of its
        /// attributes. An index out of range gives defaultValue.
        /// </summary>
        internal string ReadSectionOpcje(int numberSection, string nazwaOpcji, string defaultValue)
        {
            XmlNode root = doc.DocumentElement;
            XmlNode s1 = root.SelectSingleNode('/' + rootName);
            string pole = defaultValue;
            // The range check keeps the ChildNodes indexer away from negative or too-large
            // indexes. Example: with 3 sections, index 3 or -1 returns defaultValue without
            // reading anything.
            if (s1.ChildNodes.Count > numberSection && numberSection > -1)
            {
                s1 = s1.ChildNodes[numberSection];
                if (s1 == null)
                    return defaultValue;
                // An empty option name falls back to the conventional "value" attribute.
                if (string.IsNullOrEmpty(nazwaOpcji))
                    nazwaOpcji = "value";
                XmlAttribute atrybut = s1.Attributes[nazwaOpcji];
                if (atrybut == null)
                    return defaultValue;
                pole = atrybut.Value;
                if (pole == null)
                    return defaultValue;
            }
            // pole starts as defaultValue, so skipping the range-checked block also returns the
            // default.
            return pole;
        }

        /// <summary>
        /// Returns the element name of the section at a position among the root's children.
        /// </summary>
        internal string GetSectionName(int numberSection)
        {
            XmlNode root = doc.DocumentElement;
            XmlNode s1 = root.SelectSingleNode('/' + rootName);
            // The XmlNodeList indexer returns null for an index out of range, which leads to the
            // null result below rather than an exception.
            s1 = s1.ChildNodes[numberSection];
            if (s1 != null)
                return s1.Name;
            return null;
        }

        /// <summary>
        /// Uses the key itself as the default, so a missing label shows its key instead of an empty
        /// string.
        /// </summary>
        internal string ReadString(string section, string name)
        {
            return ReadString(section, name, name);
        }

        /// <summary>
        /// Same as the full overload with escape conversion switched on.
        /// </summary>
        internal string ReadString(string section, string name, string defaultValue)
        {
            return ReadString(section, name, defaultValue, true);
        }

        /// <summary>
        /// Central label reader: normalizes the field name, walks root, then section, then field,
        /// and returns the field's "value" attribute. Any miss or exception gives defaultValue.
        /// </summary>
        internal string ReadString(string section, string name, string defaultValue, bool replaceSpecialSymbols)
        {
            try
            {
                // Field names are mapped the same way in every reader in this class: commas become
                // underscores, and a leading digit gets a "_" prefix, since XML element names
                // cannot start with a digit. Example: "1,5" becomes "_1_5".
                if (name.Contains(","))
                {
                    name = name.Replace(",", "_");
                }
                if (name.Length > 0)
                {
                    if (char.IsDigit(name, 0))
                    {
                        name = "_" + name;
                    }
                }

                XmlNode root = doc.DocumentElement;
                if (root == null)
                    return defaultValue;
                // An empty section name would make the XPath end in a slash, so it is turned away
                // early.
                if (section == "")
                {
                    return defaultValue;
                }
                XmlNode s1 = root.SelectSingleNode('/' + rootName + '/' + section);
                if (s1 == null)
                {
                    return defaultValue;
                }
                if (name.Length == 0)
                {
                    return defaultValue;
                }
                // The field is matched relative to the section, so name may also be a relative
                // path or an XPath step.
                XmlNode s2 = s1.SelectSingleNode(name);
                if (s2 == null)
                {
                    return defaultValue;
                }
                XmlAttributeCollection attributes = s2.Attributes;

                // Only the attribute named exactly "value" is used; the other attributes of the
                // field are ignored.
                foreach (XmlAttribute attr in attributes)
                {
                    if (attr.Name == "value")
                    {
                        if (replaceSpecialSymbols)
                        {
                            // The stored text uses the two-character sequences backslash-n and
                            // backslash-t. These become a real newline and eight spaces. Example:
                            // the stored "A\nB" (with a literal backslash) comes back on two
                            // lines.
                            return attr.Value.Replace("\\n", "\n").Replace("\\t", "        ");
                        }
                        else
                        {
                            return attr.Value;
                        }
                    }
                }
                return defaultValue;
            }
            catch (Exception e)
            {
                // Every failure, including a null name or a malformed XPath, is logged and
                // answered with defaultValue, so callers never see an exception from this
                // overload.
                Logger.LogError(e);
                return defaultValue;
            }
        }

        /// <summary>
        /// Reads a colour stored as R, G and B attributes on a field element and returns its three
        /// components in that order.
        /// </summary>
        internal int[] ReadRGB(string section, string name)
        {
            // Black is the fallback: a missing section or field returns {0,0,0}, and any component
            // that is missing or fails to parse stays 0.
            int[] rgb = new int[] { 0, 0, 0 };

            if (name.Contains(","))
            {
                name = name.Replace(",", "_");
            }
            if (name.Length > 0)
            {
                if (char.IsDigit(name, 0))
                {
                    name = "_" + name;
                }
            }


            XmlNode root = doc.DocumentElement;
            XmlNode s1 = root.SelectSingleNode('/' + rootName + '/' + section);
            if (s1 == null)
                return rgb;
            if (name.Length == 0)
                return rgb;
            XmlNode s2 = s1.SelectSingleNode(name);
            if (s2 == null)
                return rgb;
            XmlAttributeCollection attributes = s2.Attributes;
            int val;

            foreach (XmlAttribute attr in attributes)
            {
                if (attr.Name == "R")
                {
                    val = 0;
                    // int.TryParse sets val to 0 on failure, so a value such as "abc" leaves that
                    // component at 0 without throwing.
                    int.TryParse(attr.Value.Replace("\\n", "\n").Replace("\\t", "        "), out val);
                    rgb[0] = val;
                }
                if (attr.Name == "G")
                {
                    val = 0;
                    int.TryParse(attr.Value.Replace("\\n", "\n").Replace("\\t", "        "), out val);
                    rgb[1] = val;
                }
                if (attr.Name == "B")
                {
                    val = 0;
                    int.TryParse(attr.Value.Replace("\\n", "\n").Replace("\\t", "        "), out val);
                    rgb[2] = val;
                }

            }

            return rgb;

        }

        /// <summary>
        /// Colour reader with a fallback colour. Only the components present and parseable are
        /// replaced; the others keep the fallback's value.
        /// </summary>
        internal System.Drawing.Color ReadRGB(string section, string name, System.Drawing.Color defaultValue)
        {
            if (name.Contains(","))
            {
                name = name.Replace(",", "_");
            }
            if (name.Length > 0)
            {
                if (char.IsDigit(name, 0))
                {
                    name = "_" + name;
                }
            }

            XmlNode root = doc.DocumentElement;
            XmlNode s1 = root.SelectSingleNode('/' + rootName + '/' + section);
            if (s1 == null)
                return defaultValue;
            if (name.Length == 0)
                return defaultValue;
            XmlNode s2 = s1.SelectSingleNode(name);
            if (s2 == null)
                return defaultValue;
            XmlAttributeCollection attributes = s2.Attributes;
            // Starts from the fallback's channels; its alpha is not kept, because
            // Color.FromArgb(r, g, b) always builds an opaque colour.
            int r = defaultValue.R;
            int g = defaultValue.G;
            int b = defaultValue.B;
            int val;
            // Each pass reloads r, g and b from defaultValue, which the previous pass has already
            // updated, so the components build up one by one. Example: fallback (10,20,30) with
            // R="1" G="2" gives (1,20,30) after R and (1,2,30) after G.
            foreach (XmlAttribute attr in attributes)
            {
                r = defaultValue.R;
                g = defaultValue.G;
                b = defaultValue.B;

                if (attr.Name == "R")
                {
                    val = 0;
                    if (int.TryParse(attr.Value.Replace("\\n", "\n").Replace("\\t", "        "), out val))
                    {
                        r = val;
                    }
                }
                if (attr.Name == "G")
                {
                    val = 0;
                    if (int.TryParse(attr.Value.Replace("\\n", "\n").Replace("\\t", "        "), out val))
                    {
                        g = val;
                    }
                }
                if (attr.Name == "B")
                {
                    val = 0;
                    if (int.TryParse(attr.Value.Replace("\\n", "\n").Replace("\\t", "        "), out val))
                    {
                        b = val;
                    }
                }
                // The parsed components must lie within 0 to 255, since Color.FromArgb throws
                // ArgumentException for anything outside that range. A field with no attributes
                // skips the loop and returns the fallback unchanged.
                defaultValue = System.Drawing.Color.FromArgb(r, g, b);
            }
            return defaultValue;
        }

        /// <summary>
        /// Reads the named attribute of a field, defaulting to the field name when it is absent.
        /// </summary>
        internal string ReadStringExactValue(string section, string name, string which_value)
        {
            return ReadStringExactValue(section, name, which_value, name);
        }

        /// <summary>
        /// Like ReadString, but for an attribute chosen by the caller. Escape conversion is always
        /// applied, and there is no try block, so lookup exceptions reach the caller.
        /// </summary>
        internal string ReadStringExactValue(string section, string name, string which_value, string defaultValue)
        {
            if (name.Contains(","))
            {
                name = name.Replace(",", "_");
            }
            if (name.Length > 0)
            {
                if (char.IsDigit(name, 0))
                {
                    name = "_" + name;
                }
            }
            XmlNode root = doc.DocumentElement;
            XmlNode s1 = root.SelectSingleNode('/' + rootName + '/' + section);
            if (s1 == null)
                return defaultValue;
            if (name.Length == 0)
                return defaultValue;
            XmlNode s2 = s1.SelectSingleNode(name);
            if (s2 == null)
                return defaultValue;
            XmlAttributeCollection attributes = s2.Attributes;

            foreach (XmlAttribute attr in attributes)
            {
                if (attr.Name == which_value)
                {
                    // The first attribute whose name equals which_value wins. Backslash-n and
                    // backslash-t are converted exactly as in ReadString.
                    return attr.Value.Replace("\\n", "\n").Replace("\\t", "        ");
                }
            }
            return defaultValue;
        }

        /// <summary>
        /// Same lookup as ReadStringExactValue, one level deeper: root, then section, then
        /// subsection, then field.
        /// </summary>
        internal string ReadSubSectionStringExactValue(string section, string subsection, string name, string which_value, string defaultValue)
        {
            if (name.Contains(","))
            {
                name = name.Replace(",", "_");
            }
            if (name.Length > 0)
            {
                if (char.IsDigit(name, 0))
                {
                    name = "_" + name;
                }
            }
            XmlNode root = doc.DocumentElement;
            // section and subsection are joined into the path as given; neither is normalized the
            // way name is.
            XmlNode s1 = root.SelectSingleNode('/' + rootName + '/' + section + '/' + subsection);
            if (s1 == null)
                return defaultValue;
            if (name.Length == 0)
                return defaultValue;
            XmlNode s2 = s1.SelectSingleNode(name);
            if (s2 == null)
                return defaultValue;
            XmlAttributeCollection attributes = s2.Attributes;

            foreach (XmlAttribute attr in attributes)
            {
                if (attr.Name == which_value)
                {
                    return attr.Value.Replace("\\n", "\n").Replace("\\t", "        ");
                }
            }
            return defaultValue;
        }

        /// <summary>
        /// Returns the values of all attributes of a field in document order, ignoring the
        /// attribute names; any miss gives an empty list.
        /// </summary>
        internal List<string> ReadAllValues(string section, string name)
        {
            if (name.Contains(","))
            {
                name = name.Replace(",", "_");
            }
            if (name.Length > 0)
            {
                if (char.IsDigit(name, 0))
                {
                    name = "_" + name;
                }
            }
            List<string> lista = new List<string>();
            XmlNode root = doc.DocumentElement;
            XmlNode s1 = root.SelectSingleNode('/' + rootName + '/' + section);
            if (s1 == null)
                return lista;
            if (name.Length == 0)
                return lista;
            XmlNode s2 = s1.SelectSingleNode(name);
            if (s2 == null)
                return lista;
            XmlAttributeCollection attributes = s2.Attributes;

            // Values are copied raw, without the escape conversion used by the string readers.
            foreach (XmlAttribute attr in attributes)
            {
                lista.Add(attr.Value);
            }
            return lista;
        }

        /// <summary>
        /// For each node name in nods, builds a row of that node's name followed by the values of
        /// the attributes listed in attributList, and keys the row by the node's sortKey attribute.
        /// The section must exist; a listed node without a sortKey attribute is skipped, and every
        /// other one must carry a sortKey value that fits Int16 and is unique; otherwise the
        /// conversion or the SortedList insert throws.
        /// </summary>
        internal SortedList<object, List<string>> ReadSectionValues(string sortKey, List<string> attributList, string section, List<string> nods, string notThis)
        {
            // ZwracaList z node i atrybutami
            SortedList<object, List<string>> lista = new SortedList<object, List<string>>();
            XmlNode root = doc.DocumentElement;
            XmlNode sekcja = root.SelectSingleNode('/' + rootName + '/' + section);

            // Node names that are missing from the section are skipped silently, so the result can
            // hold fewer rows than nods.
            foreach (string nod in nods)
            {
                List<string> wiersz = new List<string>();
                XmlNode node = sekcja.SelectSingleNode(nod);
                if (node == null)
                {
                    continue;
                }
                else
                {
                    wiersz.Add(nod);
                }
                XmlAttributeCollection attributes = node.Attributes;
                object key = null;
                // key is read whatever attributList holds, also when it is empty or lists sortKey.
                foreach (XmlAttribute attr in attributes)
                {
                    if (attr.Name == sortKey)
                    {
                        key = attr.Value;
                    }
                    // Row values follow the node's attribute order, not attributList's order. A
                    // name listed twice in attributList adds its value twice.
                    foreach (string attrName in attributList)
                    {
                        if (attr.Name == attrName)
                        {
                            wiersz.Add(attr.Value);
                        }
                    }

                }
                // The exclusion compares text, so notThis must match the stored sortKey text
                // exactly. Example: "05" is not excluded by "5".
                if (key == null || key.ToString() == notThis)
                    continue;
                // Keys are stored as boxed Int16, so rows sort numerically. Example: keys "10",
                // "2" and "9" give the order 2, 9, 10.
                lista.Add(Convert.ToInt16(key), wiersz);
            }
            return lista;
        }

        /// <summary>
        /// Maps each child's sortKey attribute to the child's element name, sorted by key. Unlike
        /// most readers here, it returns null rather than an empty list when the section is
        /// missing.
        /// </summary>
        internal SortedList<object, string> GetSortedListFromSection(string sortKey, string section)
        {
            SortedList<object, string> lista = new SortedList<object, string>();
            XmlNode root = doc.DocumentElement;
            XmlNode sekcja = root.SelectSingleNode('/' + rootName + '/' + section);
            // Callers must expect null for a missing section, which they can tell apart from an
            // existing section with no children.
            if (sekcja == null)
                return null;
            // Every child is expected to have an attribute collection; the loop reads it without
            // checking.
            foreach (XmlNode childNodeInSekcja in sekcja.ChildNodes)//pobierz node z sekcji
            {
                XmlAttributeCollection attributes = childNodeInSekcja.Attributes;
                object key = null;
                foreach (XmlAttribute attr in attributes)
                {
                    if (attr.Name == sortKey)
                    {// znalezlem atrubut w tym node
                        key = attr.Value;
                    }
                }
                try
                {
                    // The duplicate check looks for the key as it is inserted below, so a repeated
                    // key keeps the first child. Example: A key "2", B key "1", C key "2" gives
                    // {1:B, 2:A}. Numeric and text keys cannot be compared, so a section mixing
                    // them keeps only the children whose key is of the first child's kind.
                    int val = 0;
                    if (key != null && !lista.Keys.Contains(int.TryParse(key.ToString(), out val) ? (object)val : key))
                    {
                        // Keys that Int32 can parse are inserted as boxed ints so that they sort
                        // numerically; any other key is inserted as its text.
                        if (int.TryParse(key.ToString(), out val))
                        { 
                            lista.Add(Convert.ToInt32(key), childNodeInSekcja.Name);
                        }
                        else
                        {
                            lista.Add(Convert.ToString(key), childNodeInSekcja.Name);
                        }
                    }
                }
                catch { }    
            }

            return lista;
        }

        /// <summary>
        /// Lists every child of a section as "name=value", using an empty value when the child has
        /// no "value" attribute. Example: &lt;size value="3"/&gt; gives "size=3".
        /// </summary>
        internal List<String> ReadeSectionAndValues(string section)
        {// zwraca w section nazwe_pola=value
            XmlNode root = doc.DocumentElement;
            XmlNode sekcja = root.SelectSingleNode('/' + rootName + '/' + section);
            List<String> lista = new List<string>();
            if (sekcja == null)
                return lista;
            foreach (XmlNode node in sekcja.ChildNodes)
            {
                XmlAttributeCollection attributes = node.Attributes;
                String attrValue = "";
                foreach (XmlAttribute attr in attributes)
                {
                    if (attr.Name == "value")
                        attrValue = attr.Value;
                }
                // Children keep their document order, and one entry is added per child even when
                // its value is empty.
                lista.Add(node.Name + "=" + attrValue);
            }
            return lista;
        }

        /// <summary>
        /// True when the section path resolves to a node; nested paths such as "a/b" work too.
        /// </summary>
        internal bool ExistsSection(string section)
        {
            XmlNode root = doc.DocumentElement;
            XmlNode sekcja = root.SelectSingleNode('/' + rootName + '/' + section);
            if (sekcja == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Returns the element names of a section's children in document order, or an empty list
        /// for a missing section.
        /// </summary>
        internal List<string> ReadeSection(string section)
        {// zwraca w section nazwe_pola=
            XmlNode root = doc.DocumentElement;
            XmlNode sekcja = root.SelectSingleNode('/' + rootName + '/' + section);
            List<String> lista = new List<string>();
            if (sekcja == null)
                return lista;
            foreach (XmlNode node in sekcja.ChildNodes)
            {
                lista.Add(node.Name);
            }
            return lista;
        }

        /// <summary>
        /// Same as ReadeSection, for root, then section, then subsection.
        /// </summary>
        internal List<String> ReadSubSection(string section, string subsection)
        {// zwraca w subsection nazwe_pola=
            XmlNode root = doc.DocumentElement;
            XmlNode sekcja = root.SelectSingleNode('/' + rootName + '/' + section + '/' + subsection);
            List<String> lista = new List<string>();
            if (sekcja == null)
                return lista;
            foreach (XmlNode node in sekcja.ChildNodes)
            {
                lista.Add(node.Name);
            }
            return lista;
        }

        /// <summary>
        /// Maps each child's name to the text of its valueName attribute. Returns null for a
        /// missing subsection, skips comment nodes, and leaves out entries whose value is empty.
        /// </summary>
        internal Dictionary<string, string> ReadSubSectionNameAndValue(string section, string subsection, string valueName)
        {// zwraca w section nazwe_pola=
            XmlNode root = doc.DocumentElement;
            XmlNode sekcja = root.SelectSingleNode("/" + rootName + "/" + section + "/" + subsection);
            Dictionary<string, string> lista = new Dictionary<string, string>();
            // The dictionary is created before this check, but a missing subsection still returns
            // null, not an empty map.
            if (sekcja == null)
                return null;
            foreach (XmlNode node in sekcja.ChildNodes)
            {
                // Comment nodes have no attributes, so they must be skipped before the lookup
                // below.
                if (node.NodeType == XmlNodeType.Comment)
                    continue;
                XmlAttributeCollection attributes = node.Attributes;
                // A child without valueName gives null here and is left out like an empty value.
                string attrValue = attributes[valueName]?.InnerText;
                if (!string.IsNullOrEmpty(attrValue))
                {
                    // Dictionary.Add throws on a repeated element name, so the children of the
                    // subsection must have distinct names.
                    lista.Add(node.Name, attrValue);
                }
            }
            return lista;
        }

        /// <summary>
        /// Metoda zwraca liczbę sekcji.
        /// </summary>
        internal int GetSectionCount()
        {
            // Counts the root element's direct children, which are the sections addressed by the
            // index-based methods. A document without a root, or any failure, yields 0.
            if (doc != null)
            {
                XmlNode root = doc.DocumentElement;
                try
                {
                    XmlNode s = root.SelectSingleNode('/' + rootName);
                    return s.ChildNodes.Count;
                }
                catch { return 0; }
            }
            else
                return 0;
        }

        /// <summary>
        /// Counts the child nodes of a named section. A missing section makes the lookup return
        /// null, the access throws, and the catch reports 0.
        /// </summary>
        internal int GetSectionItemsCount(string section)
        {
            XmlNode root = doc.DocumentElement;
            try
            {
                // An XPath error from a malformed section name is also caught and answered with 0.
                XmlNode s = root.SelectSingleNode('/' + rootName + '/' + section);
                return s.ChildNodes.Count;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Index-based variant: picks the section at sectionNumber among the root's children and
        /// counts its children; an index out of range gives 0.
        /// </summary>
        internal int GetSectionItemsCount(int sectionNumber)
        {
            XmlNode root = doc.DocumentElement;
            try
            {
                XmlNode s = root.SelectSingleNode('/' + rootName);
                // The indexer returns null for an index out of range, which is handled just below.
                s = s.ChildNodes[sectionNumber];
                if (s == null) return 0;
                return s.ChildNodes.Count;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Lists the attribute names of one field in document order. A missing field, or any
        /// exception, yields null.
        /// </summary>
        internal List<String> ReadeNameAllExternValues(string section, string pole)
        {// zwraca w section nazwe_pola=
            XmlNode root = doc.DocumentElement;
            try
            {
                XmlNode s1 = root.SelectSingleNode('/' + rootName + '/' + section + '/' + pole);
                if (s1 == null)
                    return null;
                List<string> lista = new List<string>();

                for (int i = 0; i < s1.Attributes.Count; i++)
                {
                    lista.Add(s1.Attributes[i].Name);
                }
                return lista;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Maps attribute name to raw value for one field. Attribute names are unique within an
        /// element, so Add cannot meet a duplicate here.
        /// </summary>
        internal Dictionary<string, String> ReadeAllValues(string section, string pole)
        {// zwraca w section nazwe_pola=
            XmlNode root = doc.DocumentElement;
            try
            {
                XmlNode s1 = root.SelectSingleNode('/' + rootName + '/' + section + '/' + pole);
                if (s1 == null)
                    return null;
                Dictionary<string, string> lista = new Dictionary<string, string>();

                for (int i = 0; i < s1.Attributes.Count; i++)
                {
                    lista.Add(s1.Attributes[i].Name, s1.Attributes[i].Value);
                }
                return lista;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Like the two-argument overload, but pole is resolved directly under the root element.
        /// </summary>
        internal Dictionary<string, String> ReadeAllValues(string pole)
        {// zwraca w section nazwe_pola=
            XmlNode root = doc.DocumentElement;
            try
            {
                XmlNode s1 = root.SelectSingleNode('/' + rootName + '/' + pole);
                if (s1 == null)
                    return null;
                Dictionary<string, string> lista = new Dictionary<string, string>();

                for (int i = 0; i < s1.Attributes.Count; i++)
                {
                    lista.Add(s1.Attributes[i].Name, s1.Attributes[i].Value);
                }
                return lista;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Maps each child's name to its valueName attribute. Children without that attribute are
        /// left out.
        /// </summary>
        internal Dictionary<string, String> ReadAllSetcionElements(string sekcja, string valueName)
        {// zwraca w section nazwe_pola=
            XmlNode root = doc.DocumentElement;
            Dictionary<string, string> lista = new Dictionary<string, string>();
            try
            {
                XmlNode s1 = root.SelectSingleNode('/' + rootName + '/' + sekcja);
                if (s1 == null)
                    return null;

                foreach (XmlNode node in s1.ChildNodes)
                {
                    XmlAttributeCollection attributes = node.Attributes;
                    String attrValue = null;
                    foreach (XmlAttribute attr in attributes)
                    {
                        if (attr.Name == valueName)
                            attrValue = attr.Value;
                    }
                    // A repeated child name makes Add throw, and the catch then discards the whole
                    // map and returns null.
                    if(attrValue!=null)
                        lista.Add(node.Name, attrValue);
                }
            }
            catch
            {
                return null;
            }
            return lista;
        }

        /// <summary>
        /// Attribute map of the child at position numerPola within a section; null for a missing
        /// section, an index out of range, or any failure.
        /// </summary>
        internal Dictionary<string, String> ReadeAllValues(string section, int numerPola)
        {// zwraca w section nazwe_pola=
            XmlNode root = doc.DocumentElement;
            try
            {
                XmlNode s1 = root.SelectSingleNode('/' + rootName + '/' + section);

                if (s1 == null)
                    return null;
                // Positions count every child node the document kept, in document order.
                s1 = s1.ChildNodes[numerPola];
                if (s1 == null)
                    return null;
                Dictionary<string, string> lista = new Dictionary<string, string>();

                for (int i = 0; i < s1.Attributes.Count; i++)
                {
                    lista.Add(s1.Attributes[i].Name, s1.Attributes[i].Value);
                }
                return lista;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Element name of the child at position numerPola within a section, or null when it does
        /// not exist.
        /// </summary>
        internal string ReadeNameField(string section, int numerPola)
        {// zwraca w section nazwe_pola=
            XmlNode root = doc.DocumentElement;
            try
            {
                XmlNode s1 = root.SelectSingleNode('/' + rootName + '/' + section);

                if (s1 == null)
                    return null;
                s1 = s1.ChildNodes[numerPola];
                if (s1 == null)
                    return null;

                return s1.Name;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the live field node, so changes made to it change this document. ZwrocNode, by
        /// contrast, returns a copy.
        /// </summary>
        internal System.Xml.XmlNode GetXmlNode(string section, object pole)
        {
            XmlNode root = doc.DocumentElement;
            try
            {
                // pole is an object that is turned into text by the string concatenation, so
                // whatever its ToString yields becomes the last XPath step.
                XmlNode s1 = root.SelectSingleNode('/' + rootName + '/' + section + '/' + pole);
                if (s1 == null)
                    return null;

                return s1;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns each child's "value" attribute, using an empty string when it is absent. This
        /// keeps the list index aligned with the names from ReadeSection for the same section.
        /// </summary>
        internal List<String> ReadeSectionValues(string section)
        {// zwraca values
            XmlNode root = doc.DocumentElement;
            XmlNode sekcja = root.SelectSingleNode('/' + rootName + '/' + section);
            List<String> lista = new List<string>();
            if (sekcja == null)
                return lista;
            foreach (XmlNode node in sekcja.ChildNodes)
            {
                XmlAttributeCollection attributes = node.Attributes;
                String attrValue = "";
                foreach (XmlAttribute attr in attributes)
                {
                    if (attr.Name == "value")
                        attrValue = attr.Value;
                }
                // One entry is added per child, whether or not it has a value, which is what keeps
                // the alignment.
                lista.Add(attrValue);
            }
            return lista;
        }

        /// <summary>
        /// Reads the named attribute from every child, using an empty string for children that lack
        /// it.
        /// </summary>
        internal List<String> ReadeSectionValues(string section, string valueName)
        {
            return ReadeSectionValues(section, valueName, "");
        }

        /// <summary>
        /// Reads one attribute from every child of a section, putting defaultValue in place of a
        /// missing attribute so that positions line up with the children.
        /// </summary>
        internal List<String> ReadeSectionValues(string section, string valueName, string defaultValue)
        {// zwraca values
            // An empty or null attribute name falls back to "value", matching the convention used
            // by the writers.
            if (string.IsNullOrEmpty(valueName))
                valueName = "value";
            XmlNode root = doc.DocumentElement;
            XmlNode sekcja = root.SelectSingleNode('/' + rootName + '/' + section);
            List<String> lista = new List<string>();
            if (sekcja == null)
                return lista;
            foreach (XmlNode node in sekcja.ChildNodes)
            {
                XmlAttributeCollection attributes = node.Attributes;
                String attrValue = defaultValue;
                foreach (XmlAttribute attr in attributes)
                {
                    if (attr.Name == valueName)
                        attrValue = attr.Value;
                }
                lista.Add(attrValue);
            }
            return lista;
        }

        /// <summary>
        /// Lists the names of the child elements either of the root (when _sekcja is null or empty)
        /// or of the given section. Errors are swallowed, so the result may be empty.
        /// </summary>
        internal List<string> ReadAllSectionName(string _sekcja)
        {
            List<string> lista = new List<string>();
            XmlNode root = doc.DocumentElement;
            string path = '/' + rootName;
            // Only a non-empty name extends the path; otherwise the root's own children are
            // listed.
            if (_sekcja != null && _sekcja.Length > 0)
                path = path + '/' + _sekcja;
            try
            {
                XmlNode node = root.SelectSingleNode(path);
                if (node != null)
                {
                    for (int i = 0; i < node.ChildNodes.Count; i++)
                    {
                        lista.Add(node.ChildNodes[i].Name);
                    }
                }

            }
            catch { }
            return lista;
        }

        /// <summary>
        /// Returns, for each child of a section, the list of its attribute values in document
        /// order. Element names are not included.
        /// </summary>
        internal List<List<String>> ReadeSectionNamesAndAllValues(string section)
        {// return name and values
            XmlNode root = doc.DocumentElement;
            XmlNode sekcja = root.SelectSingleNode('/' + rootName + '/' + section);
            List<List<String>> lista = new List<List<String>>();
            if (sekcja == null)
                return lista;
            foreach (XmlNode node in sekcja.ChildNodes)
            {
                XmlAttributeCollection attributes = node.Attributes;
                List<String> values = new List<string>();
                foreach (XmlAttribute attr in attributes)
                {
                    // Values are copied raw, without escape conversion.
                    values.Add(attr.Value);
                }
                lista.Add(values);
            }
            return lista;
        }

        /// <summary>
        /// Builds the header using absolute widths. Since procentowo is false, the max width
        /// argument of 1 has no effect.
        /// </summary>
        internal TabelaNaglowek StworzTabelaNaglowek(string section)
        {
            return StworzTabelaNaglowek(section, false, 1);
        }

        /// <summary>
        /// The section's first child lists the columns, each with width or percentwidth and
        /// visible. Its second child lists the rows, each with a height and header cells that carry
        /// hspan, vspan, verticalheader and fontsize. The section must have both children. A
        /// missing or empty section returns null.
        /// </summary>
        internal TabelaNaglowek StworzTabelaNaglowek(string section, bool procentowo, int max_szerokosc)
        {
            XmlNode root = doc.DocumentElement;
            XmlNode sekcja = root.SelectSingleNode('/' + rootName + '/' + section);
            if (sekcja == null)
                return null;
            if (!sekcja.HasChildNodes)
                return null;
            // Only visible columns get an entry in the width list, so cells below span visible
            // columns only and hidden columns take no space.
            XmlNode listaSzerokosci = sekcja.ChildNodes[0];//lista szerokosci kolumn
            List<int> lista_szerokosci = new List<int>();
            for (int i = 0; i < listaSzerokosci.ChildNodes.Count; i++)
            {
                XmlNode szerokoscKolumny = listaSzerokosci.ChildNodes.Item(i);
                XmlAttributeCollection attributesList = szerokoscKolumny.Attributes;
                int szerokosc = 0;
                bool widoczny = false;
                // In percent mode only percentwidth is read, otherwise only width. An unparseable
                // value counts as 0.
                foreach (object o in attributesList)
                {
                    XmlAttribute atrybut = (XmlAttribute)o;
                    if (procentowo)
                    {
                        if (atrybut.Name == "percentwidth")
                        {
                            int val = 0;
                            int.TryParse(atrybut.Value, out val);
                            szerokosc = val;
                        }
                    }
                    else
                    {
                        if (atrybut.Name == "width")
                        {
                            int val = 0;
                            int.TryParse(atrybut.Value, out val);
                            szerokosc = val;
                        }
                    }
                    // bool.TryParse ignores case, so "true" or "True" shows a column. A missing or
                    // invalid value hides it.
                    if (atrybut.Name == "visible")
                    {
                        bool val = false;
                        bool.TryParse(atrybut.Value, out val);
                        widoczny = val;
                    }
                }
                // Example: three columns with widths 50, 30 and 20, where the middle one has
                // visible="false", give the list [50, 20].
                if (widoczny)
                {
                    lista_szerokosci.Add(szerokosc);
                }
            }

            TabelaNaglowek tabelaNaglowek = new TabelaNaglowek();
            tabelaNaglowek.szerokosci_kolumn = lista_szerokosci;

            // The second child of the section describes the header rows, one child element per
            // row.
            XmlNode listaWierszy = sekcja.ChildNodes[1];
            List<TabelaNaglowek.Wiersz> list_wiersze = new List<TabelaNaglowek.Wiersz>();
            for (int i = 0; i < listaWierszy.ChildNodes.Count; i++)
            {
                TabelaNaglowek.Wiersz wiersz = new TabelaNaglowek.Wiersz();
                XmlNode nodeWiersz = listaWierszy.ChildNodes.Item(i);
                XmlAttributeCollection attributesList = nodeWiersz.Attributes;
                foreach (object o in attributesList)
                {
                    XmlAttribute atrybut = (XmlAttribute)o;
                    if (atrybut.Name == "height")
                    {
                        int val = 0;
                        int.TryParse(atrybut.Value, out val);
                        // Only a positive height is applied; otherwise Wysokosc_wiersza keeps the
                        // value a new Wiersz starts with.
                        if (val > 0)
                        {
                            wiersz.Wysokosc_wiersza = val;
                        }
                    }
                }
                List<TabelaNaglowek.Wiersz.Kolumna> lista_kolumn = new List<TabelaNaglowek.Wiersz.Kolumna>();
                // Running index into the visible columns: each cell starts where the previous cell
                // in the same row ended.
                int kolumnaStartIndex = 0;
                for (int l = 0; l < nodeWiersz.ChildNodes.Count; l++)
                {
                    TabelaNaglowek.Wiersz.Kolumna kolumna = new TabelaNaglowek.Wiersz.Kolumna();
                    XmlNode kolumnaNode = nodeWiersz.ChildNodes.Item(l);
                    kolumna.name = kolumnaNode.Name;
                    kolumna.pionowo = false;
                    attributesList = kolumnaNode.Attributes;
                    foreach (object o in attributesList)
                    {
                        XmlAttribute atrybut = (XmlAttribute)o;
                        if (atrybut.Name == "hspan")
                        {
                            int val = 0;
                            int.TryParse(atrybut.Value, out val);
                            kolumna.hspan = val;
                        }
                        if (atrybut.Name == "vspan")
                        {
                            int val = 0;
                            int.TryParse(atrybut.Value, out val);
                            kolumna.vspan = val;
                        }
                        if (atrybut.Name == "verticalheader")
                        {
                            bool val = false;
                            bool.TryParse(atrybut.Value, out val);
                            kolumna.pionowo = val;
                        }
                        if (atrybut.Name == "fontsize")
                        {
                            float val = 0;
                            float.TryParse(atrybut.Value, out val);
                            kolumna.fontSize = val;
                        }
                    }
                    int szerokosc = 0; //wyliczenie szerokosci kolumny
                    // vspan is the number of visible columns the cell covers, and the cell's width
                    // is their sum. hspan is only stored here. Example: widths [50, 30, 20] with
                    // cells A vspan=2 and B vspan=1 give A.width=80 and B.width=20. The total of
                    // the vspans in a row must not exceed the number of visible columns, or the
                    // list index goes out of range.
                    for (int indexKolumna = kolumnaStartIndex; indexKolumna < kolumnaStartIndex + kolumna.vspan; indexKolumna++)
                    {
                        if (procentowo)
                        {
                            szerokosc += PrzeliczZProcentow(tabelaNaglowek.szerokosci_kolumn[indexKolumna], max_szerokosc);
                        }
                        else
                        {
                            szerokosc += tabelaNaglowek.szerokosci_kolumn[indexKolumna];
                        }
                    }
                    // The start index advances per row and is reset for the next row, because it
                    // is declared inside the row loop.
                    kolumnaStartIndex += kolumna.vspan;
                    kolumna.width = szerokosc;
                    lista_kolumn.Add(kolumna);
                }

                wiersz.kolumny = lista_kolumn;
                list_wiersze.Add(wiersz);
            }


            // Percent widths are truncated one column at a time, so each row's last cell absorbs
            // the difference between max_szerokosc and the row's Szerokosc_wiersza. In this mode
            // every row needs at least one cell, because the code indexes the last one.
            if (procentowo)
            {
                foreach (TabelaNaglowek.Wiersz wiersz in list_wiersze)
                {
                    int delta_szerokosci = max_szerokosc - wiersz.Szerokosc_wiersza;
                    // Only the last cell changes; the other cells keep their truncated widths.
                    wiersz.kolumny[wiersz.kolumny.Count - 1].width += delta_szerokosci;
                }
            }

            tabelaNaglowek.wiersze = list_wiersze;
            return tabelaNaglowek;
        }

        /// <summary>
        /// Converts a percentage of a maximum width to whole units, truncating toward zero.
        /// Example: 33 percent of 250 is 82.5, which gives 82.
        /// </summary>
        internal static int PrzeliczZProcentow(int procentowo, int szerokosc_max)
        {
            // Decimal arithmetic avoids the integer division 33/100 = 0, which would make every
            // column zero wide.
            return (int)((decimal)procentowo / new decimal(100) * szerokosc_max);
        }

        /// <summary>
        /// Returns a detached deep copy of a section, so changes to the copy never reach this
        /// document. The section must exist, because Clone is called on the lookup result without a
        /// check.
        /// </summary>
        internal XmlNode ZwrocNode(string section)
        {
            XmlNode root = doc.DocumentElement;
            XmlNode sekcja = root.SelectSingleNode('/' + rootName + '/' + section);
            return sekcja.Clone();
        }

        /// <summary>
        /// Writes a "value" attribute on field name under a slash-separated section path, creating
        /// missing path elements and the field as needed. Every error is logged and swallowed, as
        /// in Flush.
        /// </summary>
        internal void WriteString(string section, string name, string value)
        {
            try
            {
                section = section.Trim();
                XmlNode root = doc.DocumentElement;
                XmlNode tmp = root.SelectSingleNode('/' + rootName);
                // Walks the path one segment at a time from the root element. Example: "a/b"
                // reuses or creates <a> under the root, then <b> under <a>.
                foreach (string s in section.Split('/'))
                {
                    if (tmp.SelectSingleNode(s) != null)
                    {
                        tmp = tmp.SelectSingleNode(s);
                    }
                    else
                    {
                        tmp = tmp.AppendChild(doc.CreateElement(s));
                    }
                }

                XmlNode field = null;
                // If name is not a valid XPath, the lookup throws and an element is created
                // directly. If CreateElement then also rejects the name, the outer catch ends the
                // write.
                try
                {
                    field = tmp.SelectSingleNode(name);
                }
                catch
                {
                    field = tmp.AppendChild(doc.CreateElement(name));
                }
                if (field == null)
                    field = tmp.AppendChild(doc.CreateElement(name));

                // SetAttributeNode adds the "value" attribute, or returns the existing one, and
                // the next line overwrites its text, so repeated writes replace the value instead
                // of duplicating it.
                XmlAttribute attribute = ((XmlElement)field).SetAttributeNode("value", "");
                attribute.Value = value;
            }
            catch (Exception exc)
            {
                Logger.LogError(exc);
            }
        }

        /// <summary>
        /// Like WriteString, but it sets an attribute chosen by the caller instead of "value". It
        /// does not trim the section, and it has no outer try, so errors reach the caller.
        /// </summary>
        internal void WriteExString(string section, string name, string valueName, string value)
        {
            XmlNode root = doc.DocumentElement;
            XmlNode tmp = root.SelectSingleNode('/' + rootName);
            foreach (string s in section.Split('/'))
            {
                if (tmp.SelectSingleNode(s) != null)
                {
                    tmp = tmp.SelectSingleNode(s);
                }
                else
                {
                    tmp = tmp.AppendChild(doc.CreateElement(s));
                }
            }

            XmlNode field = null;
            try
            {
                // Same fallback as in WriteString: a lookup that throws leads straight to creating
                // the element.
                field = tmp.SelectSingleNode(name);
            }
            catch
            {
                field = tmp.AppendChild(doc.CreateElement(name));
            }
            if (field == null)
                field = tmp.AppendChild(doc.CreateElement(name));

            XmlAttribute attribute = ((XmlElement)field).SetAttributeNode(valueName, "");
            attribute.Value = value;
        }

        /// <summary>
        /// Writes a list to a field without removing the attributes it already has.
        /// </summary>
        internal void WriteAllValues(string section, string name, List<string> lista)
        {
            WriteAllValues(section, name, lista, false);
        }

        /// <summary>
        /// Stores a list on one field as attributes value, value1, value2 and so on, creating the
        /// section and the field when missing. Example: [a, b, c] gives value="a" value1="b"
        /// value2="c".
        /// </summary>
        internal void WriteAllValues(string section, string name, List<string> lista, bool clearOldValues)
        {
            XmlNode root = doc.DocumentElement;
            XmlNode s = root.SelectSingleNode('/' + rootName + '/' + section);
            if (s == null)
            {
                // The section is created with CreateXMLSection and then looked up again, because
                // that method only returns a status code, not the node.
                CreateXMLSection(section);
                s = root.SelectSingleNode('/' + rootName + '/' + section);
            }
            if (s == null)
            {
                Logger.LogError("Error: XmlNode s still  null in function Napicy.cs -> WriteAllValues -> CreateXMLSection(section); -> s = root.SelectSingleNode('/' + rootName + '/' + section);");
                return;
            }
            XmlNode node = s.SelectSingleNode(name);
            if (node == null)
                node = s.AppendChild(doc.CreateElement(name));
            // Without clearing, attributes left from a longer earlier list stay. Example: writing
            // [x] over value="a" value1="b" leaves value1="b". With clearing, an empty list leaves
            // the field with no attributes.
            if (clearOldValues)
                node.Attributes.RemoveAll();
            int licznik = 0;
            foreach (string element in lista)
            {
                // The first element goes to the plain "value" attribute, so ReadString returns it;
                // the rest are numbered from 1.
                if (licznik == 0)
                {
                    XmlAttribute attribute = ((XmlElement)node).SetAttributeNode("value", "");
                    attribute.Value = element;
                }
                else
                {
                    XmlAttribute attribute = ((XmlElement)node).SetAttributeNode("value" + licznik, "");
                    attribute.Value = element;
                }
                licznik++;
            }

        }

        /// <summary>
        /// Writes a list to a field directly under the root element. Numbering starts at value1,
        /// with no plain "value" attribute. Example: [x, y] gives value1="x" value2="y".
        /// </summary>
        internal void WriteAllValues(string name, List<string> lista, bool clearOldValues)
        {
            XmlNode root = doc.DocumentElement;
            XmlNode s = root.SelectSingleNode('/' + rootName);
            if (s == null)
            {
                s = root.SelectSingleNode('/' + rootName);
            }
            if (s == null)
            {
                Logger.LogError("Error: XmlNode s still  null in function Napicy.cs -> WriteAllValues -> CreateXMLSection(section); -> s = root.SelectSingleNode('/' + rootName + '/' + section);");
                return;
            }
            XmlNode node = s.SelectSingleNode(name);
            if (node == null)
                node = s.AppendChild(doc.CreateElement(name));
            // Starting at 1 differs from the section overload, so a reader looking for "value"
            // will not find the first element written here.
            int licznik = 1;
            if (clearOldValues)
                node.Attributes.RemoveAll();
            foreach (string element in lista)
            {
                XmlAttribute attribute = ((XmlElement)node).SetAttributeNode("value" + licznik, "");
                attribute.Value = element;
                licznik++;
            }
        }

        /// <summary>
        /// Creates a section path, which may be nested, under the root element. It returns 0 on
        /// success, -2 for an empty name and -1 when the lookup fails.
        /// </summary>
        internal int CreateXMLSection(string section)
        {
            return CreateXMLSection('/' + rootName, section);
        }

        /// <summary>
        /// Creates the first path segment under rootSection if it is missing, then recurses on the
        /// rest of the path. Example: "a/b/c" under "/Settings" handles /Settings/a, then "b/c"
        /// under /Settings/a, then "c" under /Settings/a/b.
        /// </summary>
        internal int CreateXMLSection(string rootSection, string section)
        {
            XmlNode n = null;
            XmlNode root = null;
            // Leading and trailing slashes are removed first, so "/a/b/" and "a/b" create the same
            // elements.
            section = section.Trim('/');
            string[] sekcja = section.Split('/');

            if (sekcja[0] == null || sekcja[0] == "")
                return -2;
            // rootSection is an absolute path. If it matches nothing, root is null, the call
            // inside the try below throws, and the method logs and returns -1.
            root = doc.SelectSingleNode(rootSection);

            try
            {
                // The child is looked up by absolute path, and the result is used to decide
                // whether it must be created.
                n = root.SelectSingleNode(rootSection + '/' + sekcja[0]);
            }
            catch (Exception er)
            {
                Logger.LogError("CreateXMLSection failed: SelectSingleNode(" + '/' + rootName + '/' + sekcja[0] + "\n" + er.ToString());
                return -1;
            }

            // An existing element is reused, so calling this again for the same path adds nothing.
            if (n == null)
                n = root.AppendChild(doc.CreateElement(sekcja[0]));
            // The remaining segments are handled by a recursive call rooted at the segment just
            // ensured.
            if (sekcja.Length > 1)
            {
                string rootSection2 = rootSection + '/' + sekcja[0];
                // Cuts off the first segment and its following slash. Example: "a/b/c" becomes
                // "b/c".
                string section2 = section.Substring(sekcja[0].Length + 1);
                CreateXMLSection(rootSection2, section2);
            }
            // The recursive call's status is discarded, so the 0 returned here reflects the first
            // segment only.
            return 0;
        }
    }
}
