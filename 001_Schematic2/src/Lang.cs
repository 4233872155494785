/*
 * Looks up translated strings by section and key in a language document held by a Napisy object,
 * and writes them onto Windows Forms and Krypton controls. WczytajAutoDlaKontenera walks a control
 * collection recursively, using the form name as the section and each control's Name as the key,
 * and hands buttons, labels, navigator pages, header groups, text boxes and ribbons to
 * type-specific code. Ribbon, app-menu, QAT and context-menu items are keyed by their Tag text
 * instead of Name. Most lookups leave the current text unchanged when nothing is found, while
 * ribbon, global and color-picker strings fall back to a given default. Every method reads through
 * the single Napisy instance built by the constructor, so a Lang must exist before any loading
 * call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using System.IO;
using Schematic;

/// <summary>
/// Holds one loaded language document; a derived class can override CzyPominacBoWczytaSieSama to
/// keep chosen controls out of the automatic pass.
/// </summary>
class Lang
{
	///<summary>plik xml zawierający napisy</summary>
	private string fileName;
	///<summary>nazwa korzenia dla dokumentu xml (domyślnie 'Settings')</summary>
	private string rootName;
	/// <summary>
	/// Every lookup in this class goes through this object, so assigning a different Napisy changes
	/// the source for all later calls.
	/// </summary>
	public Napisy langfile;

	/// <summary>
	/// Obiekt do wyświetlania tooltypów (można przypisywać nowy obiekt bez zmiany obiektu wskazywanego)
	/// </summary>
	public ToolTip ToolTiper
	{
		set { _ToolTiper = value; }
	}
	private ToolTip _ToolTiper = null;

	/// <summary>
	///		Przypisanie pliku XML, gdzie są napisy oraz wstępne przypisanie nazwy korzenia dokumentu xml w które są szukane napisy
	///		(tj. wewnątrz tego "<nazwaKorzenia>...napisyZXMLa...</nazwaKorzenia>").
	/// </summary>
	public Lang(string fileName, string rootName)
	{
		this.fileName = fileName;
		this.rootName = rootName;
		// The document is opened once here from the same path and root name stored above.
		langfile = new Napisy(fileName, rootName, false);
	}
	/// <summary>
	/// Uses "Settings" as the root name.
	/// </summary>
	public Lang(string fileName)
		: this(fileName, "Settings")
	{
	}
	/// <summary>
	/// rootName is only stored here; the Napisy instance is built from the stream alone, and
	/// fileName stays unset.
	/// </summary>
	public Lang(Stream file, string rootName)
	{
		this.rootName = rootName;
		langfile = new Napisy(file);
	}
	public Lang(Stream file)
		: this(file, "Settings")
	{
	}

	/// <summary>
	/// The document is already parsed; the root name is fixed to "Settings".
	/// </summary>
	public Lang(XmlDocument xmlDocument)
	{
		this.rootName = "Settings";
		langfile = new Napisy(xmlDocument);
	}
	
	/// <summary>
	/// odczytu dla sekcji w korzeniu danego (pierwszego lub wybranego przez użytkownika) wyszukuje nazwę zmiennej
	/// </summary>
	public string ReadString(string section, string name, string defaultValue)
	{
		// Null passes through unchanged; any other value has every "#47" turned into "/", e.g.
		// "A#47B" becomes "A/B". Only values read through this wrapper get that substitution,
		// since the other methods call langfile directly.
		string result = langfile.ReadString(section, name, defaultValue);
		if (result != null) return result.Replace("#47", "/");
		else return null;
	}
	public string ReadStringFromValue(string section, string name, string valueName, string defaultValue)
	{
		// Reads a named value under the key, such as "Text" or "Tip", without the "#47"
		// substitution.
		return langfile.ReadStringExactValue(section, name, valueName, defaultValue);
	}

	/// <param name="controls">np. kontrolki formy</param>
	/// <param name="CzyToForma">czy właścicielem kolekcji jest forma</param>
	/// <param name="nazwaFormy">nazwa sekcji w pliku językowym</param>
	public void WczytajAutoDlaKontenera(Control.ControlCollection controls, bool CzyToForma, string nazwaFormy)
	{
		// Same walk with no skip list.
		WczytajAutoDlaKontenera(controls, CzyToForma, nazwaFormy, null);
	}
	/// <summary>
	/// The base version returns false, so every control is processed; returning true leaves that
	/// control and all of its children untouched.
	/// </summary>
	public virtual bool CzyPominacBoWczytaSieSama(Control kontrolka)
	{
		return false;
	}
	public void WczytajAutoDlaKontenera(Control.ControlCollection kontener, bool CzyToForma, string nazwaFormy, List<string> skipControls)
	{
		string locString;
		// The owner is cast to Form, so true must only be passed for a form's own collection. The
		// form's Name is the key and its current caption the default, so a missing entry keeps the
		// caption.
		if (CzyToForma)
		{
			((Form)kontener.Owner).Text = langfile.ReadString(nazwaFormy, ((Form)kontener.Owner).Name, ((Form)kontener.Owner).Text);
		}
		// A separate local is needed because LoadLangToRibbon takes the ribbon by ref, and a
		// foreach iteration variable cannot be passed by ref.
		KryptonRibbon ribbon;
		foreach (Control twojakontrolka in kontener)
		{
			// The empty branch means skipped controls, and those named in skipControls, get no text
			// and their children are not visited.
			if (CzyPominacBoWczytaSieSama(twojakontrolka) || (skipControls != null && skipControls.Contains(twojakontrolka.Name)))
			{

			}
			else
				if (twojakontrolka is KryptonRibbon)
				{
					ribbon = (KryptonRibbon)twojakontrolka;
					LoadLangToRibbon(nazwaFormy, ref ribbon);
				}
				else
				{
					//KryptonButton/KryptonLabel
					if (LoadTextToKryptonButtonOrKryptonLabel(twojakontrolka, nazwaFormy))
						continue;
					if (twojakontrolka is ComponentFactory.Krypton.Navigator.KryptonNavigator)
					{
						// Each page can supply Text, TextDescription, TextTitle and ToolTipBody
						// separately; a property without an entry keeps its value.
						for (int i = 0; i < ((ComponentFactory.Krypton.Navigator.KryptonNavigator)twojakontrolka).Pages.Count; i++)
						{
							ComponentFactory.Krypton.Navigator.KryptonPage page = ((ComponentFactory.Krypton.Navigator.KryptonNavigator)twojakontrolka).Pages[i];
							locString = langfile.ReadStringExactValue(nazwaFormy, page.Name, "Text", null);
							if (locString != null) page.Text = locString;

							locString = langfile.ReadStringExactValue(nazwaFormy, page.Name, "TextDescription", null);
							if (locString != null) page.TextDescription = locString;

							locString = langfile.ReadStringExactValue(nazwaFormy, page.Name, "TextTitle", null);
							if (locString != null) page.TextTitle = locString;

							locString = langfile.ReadStringExactValue(nazwaFormy, page.Name, "ToolTipBody", null);
							if (locString != null)
							{
								// The tooltip title copies TextTitle after it may have been
								// replaced just above, so these steps must stay in this order.
								page.ToolTipTitle = page.TextTitle;
								page.ToolTipBody = locString;
							}

							// Page contents use the same section, so control names must be unique
							// across the whole form, not just within one page.
							WczytajAutoDlaKontenera(page.Controls, false, nazwaFormy, skipControls);
						}
					}
					else
					{
						//KryptonGroupBox
						if (twojakontrolka is KryptonGroupBox)
						{
							// Not chained with else: a group box then also reaches the final
							// generic branch, which may set its Text from the plain key and then
							// walks its Controls.
							locString = langfile.ReadStringExactValue(nazwaFormy, ((KryptonGroupBox)twojakontrolka).Name, "value", null);
							if (locString != null) ((KryptonGroupBox)twojakontrolka).Values.Heading = locString;
						}

						//KryptonHeaderGroup
						if (twojakontrolka is KryptonHeaderGroup)
						{
							locString = langfile.ReadStringExactValue(nazwaFormy, twojakontrolka.Name, "PrimaryHeading", null);
							if (locString != null) ((KryptonHeaderGroup)twojakontrolka).ValuesPrimary.Heading = locString;
							// Only the header group's Panel controls are walked, followed by its
							// ButtonSpecs, each keyed by its UniqueName.
							if (((KryptonHeaderGroup)twojakontrolka).Panel.Controls.Count > 0)
							{
								WczytajAutoDlaKontenera(((KryptonHeaderGroup)twojakontrolka).Panel.Controls, false, nazwaFormy, skipControls);
							}
							for (int i = 0; i < ((KryptonHeaderGroup)twojakontrolka).ButtonSpecs.Count; i++)
							{
								LoadTextToKryptonButton(((KryptonHeaderGroup)twojakontrolka).ButtonSpecs[i], nazwaFormy);
							}
						}
						else
							//KryptonHeader
							if (twojakontrolka is KryptonHeader)
							{
								// A plain value replaces Text outright; only when none exists are
								// the Text1 and Text2 values tried for heading and description.
								locString = langfile.ReadString(nazwaFormy, twojakontrolka.Name, null);
								if (locString != null)
								{
									twojakontrolka.Text = locString;
								}
								else
								{
									locString = langfile.ReadStringExactValue(nazwaFormy, twojakontrolka.Name, "Text1", null);
									if (locString != null) ((KryptonHeader)twojakontrolka).Values.Heading = locString;
									locString = langfile.ReadStringExactValue(nazwaFormy, twojakontrolka.Name, "Text2", null);
									if (locString != null) ((KryptonHeader)twojakontrolka).Values.Description = locString;
								}
							}
							else
								//KryptonTextBox 
								if (twojakontrolka is KryptonTextBox)
								{
									// A plain value sets Text and ends the work for this box. A
									// text box has a single text, so otherwise only Text1 is used.
									locString = langfile.ReadString(nazwaFormy, twojakontrolka.Name, null);
									if (locString != null)
									{
										twojakontrolka.Text = locString;
									}
									else
									{
										locString = langfile.ReadStringExactValue(nazwaFormy, twojakontrolka.Name, "Text1", null);
										if (locString != null) twojakontrolka.Text = locString;

										// Button specs on the box are reached only when no plain
										// value exists for it.
										for (int i = 0; i < ((KryptonTextBox)twojakontrolka).ButtonSpecs.Count; i++)
										{
											LoadTextToKryptonButton(((KryptonTextBox)twojakontrolka).ButtonSpecs[i], nazwaFormy);
										}
									}
								}
								else
								{
									// Fallback for every other control type: set Text when an
									// entry exists, then descend into its children with the same
									// section and skip list.
									locString = langfile.ReadString(nazwaFormy, twojakontrolka.Name, null);
									if (locString != null) twojakontrolka.Text = locString;
									if (twojakontrolka.Controls.Count > 0)
									{
										WczytajAutoDlaKontenera(twojakontrolka.Controls, false, nazwaFormy, skipControls);
									}
								}
					}
				}
		}
	}

	/// <summary>
	/// Reads available strings for this context menu.
	/// </summary>
	public void ReadKryptonContextMenu(KryptonContextMenu menu)
	{
		// The menu's Tag, as a string, names the section and each item's Tag is its key; items
		// without a Tag keep their text.
		ReadKryptonContextItems(menu, menu.Items);
	}
	/// <summary>
	/// Reads available strings from a KryptonContextMenuItems instance.
	/// </summary>
	private void ReadKryptonContextItems(KryptonContextMenu menu, KryptonContextMenuCollection _items)
	{
		// Works with ReadKryptonContextMenuItems by mutual recursion: item groups go there, and an
		// item's own submenu comes back here, so any depth of nesting is covered.
		foreach (object element in _items)
		{
			if (element is KryptonContextMenuItems)
			{
				KryptonContextMenuItems temp = element as KryptonContextMenuItems;
				if (temp != null) ReadKryptonContextMenuItems(menu, temp.Items);
			}
			else if (element is KryptonContextMenuItem)
			{
				KryptonContextMenuItem temp = element as KryptonContextMenuItem;
				// The item's Text is set to whatever the lookup returns under the menu's section,
				// using a null default.
				if (temp.Tag != null && menu.Tag != null) temp.Text = langfile.ReadStringExactValue(menu.Tag.ToString(), temp.Tag.ToString(), "value", null);
				if (temp.Items.Count > 0)
				{
					ReadKryptonContextItems(menu, temp.Items);
				}
			}
		}
	}
	/// <summary>
	/// Reread all menus drop downs
	/// </summary>
	private void ReadKryptonContextMenuItems(KryptonContextMenu menu, KryptonContextMenuItemCollection itemsCollection)
	{
		// Only logs the missing Tag; the walk continues afterwards, and without a section the
		// items keep their text.
		if (menu.Tag == null)
			Logger.LogInfo("menu.Tag == null; " + menu.ToString());
		foreach (object element in itemsCollection)
		{
			if (element is KryptonContextMenuItems)
			{
				KryptonContextMenuItems temp = element as KryptonContextMenuItems;
				ReadKryptonContextMenuItems(menu, temp.Items);
			}
			else if (element is KryptonContextMenuItem)
			{
				KryptonContextMenuItem temp = element as KryptonContextMenuItem;
				if (temp.Tag != null && menu.Tag != null) temp.Text = langfile.ReadStringExactValue(menu.Tag.ToString(), temp.Tag.ToString(), "value", null);
				if (temp.Items.Count > 0)
				{
					ReadKryptonContextItems(menu, temp.Items);
				}
			}
		}
	}

	internal bool LoadTextToKryptonButtonOrKryptonLabel(Control kontrolka, string nazwaFormy)
	{
		// A plain value under the control's Name wins. Otherwise Text and Text2 give the main text
		// and the extra text for buttons and labels, each applied only when found.
		if (kontrolka is KryptonButton || kontrolka is KryptonLabel || kontrolka is KryptonColorButton)
		{
			string locString = langfile.ReadString(nazwaFormy, kontrolka.Name, null);
			if (locString != null)
			{
				kontrolka.Text = locString;
			}
			else
			{
				locString = langfile.ReadStringExactValue(nazwaFormy, kontrolka.Name, "Text", null);
				string extraText = langfile.ReadStringExactValue(nazwaFormy, kontrolka.Name, "Text2", null);
				if (kontrolka is KryptonButton)
				{
					if (locString != null) ((KryptonButton)kontrolka).Text = locString;
					if (extraText != null) ((KryptonButton)kontrolka).Values.ExtraText = extraText;
				}
				else if (kontrolka is KryptonLabel)
				{
					if (locString != null) ((KryptonLabel)kontrolka).Text = locString;
					if (extraText != null) ((KryptonLabel)kontrolka).Values.ExtraText = extraText;
				}
			}
			// Color-picker captions always come from the fixed "Ribbon" section rather than the
			// form's section, with each key name as its default, e.g. "NoColor".
			if (kontrolka is KryptonColorButton)
			{
				((KryptonColorButton)kontrolka).Strings.MoreColors = langfile.ReadString("Ribbon", "MoreColors", "MoreColors");
				((KryptonColorButton)kontrolka).Strings.RecentColors = langfile.ReadString("Ribbon", "RecentColors", "RecentColors");
				((KryptonColorButton)kontrolka).Strings.StandardColors = langfile.ReadString("Ribbon", "StandardColors", "StandardColors");
				((KryptonColorButton)kontrolka).Strings.ThemeColors = langfile.ReadString("Ribbon", "ThemeColors", "ThemeColors");
				((KryptonColorButton)kontrolka).Strings.NoColor = langfile.ReadString("Ribbon", "NoColor", "NoColor");
			}
			return true;
		}
		else return false;

	}

	internal void LoadTextToKryptonButton(ButtonSpec kontrolka, string nazwaFormy)
	{
		// Button specs are keyed by UniqueName; a plain value sets Text and stops, otherwise
		// Text1, Text2 and Tip are tried one by one.
		string locString = langfile.ReadString(nazwaFormy, kontrolka.UniqueName, null);
		if (locString != null)
		{
			kontrolka.Text = locString;
		}
		else
		{
			locString = langfile.ReadStringExactValue(nazwaFormy, kontrolka.UniqueName, "Text1", null);
			if (locString != null) kontrolka.Text = locString;
			locString = langfile.ReadStringExactValue(nazwaFormy, kontrolka.UniqueName, "Text2", null);
			if (locString != null) kontrolka.ExtraText = locString;
			locString = langfile.ReadStringExactValue(nazwaFormy, kontrolka.UniqueName, "Tip", null);
			if (locString != null)
			{
				kontrolka.ToolTipBody = locString;
				// The title copies Text after Text1 may have changed it, so the tooltip shows the
				// translated caption.
				kontrolka.ToolTipTitle = kontrolka.Text;
				kontrolka.AllowInheritToolTipTitle = true;
			}
		}
	}

	#region RIBBON
	/// <summary>
	/// Do wczytania napisów dla kontrolki KryptonRibbon (zakladki, grupy itp.)
	/// </summary>
	/// <param name="sekcja"></param>
	/// <param name="ribbon"></param>
	internal void LoadLangToRibbon(string sekcja, ref KryptonRibbon ribbon)
	{
		#region QAT
		// Reused as the current lookup key for every element in this method.
		string kontrolka = null;
		if (ribbon.QATButtons.Count > 0) //gdy są ikony na pasku narzędzi w lewym górnym rogu
			foreach (KryptonRibbonQATButton element in ribbon.QATButtons) {
				// QAT buttons are keyed by their Tag; only the tooltip title is set.
				if (element.Tag != null) element.ToolTipTitle = langfile.ReadStringExactValue(sekcja, element.Tag.ToString(), "Tip");
			}
		// These color strings use the caller's section, while RecentDocuments further down always
		// reads from "Ribbon".
		ribbon.RibbonStrings.MoreColors = langfile.ReadString(sekcja, "MoreColors", "MoreColors");
		ribbon.RibbonStrings.RecentColors = langfile.ReadString(sekcja, "RecentColors", "RecentColors");
		ribbon.RibbonStrings.StandardColors = langfile.ReadString(sekcja, "StandardColors", "StandardColors");
		ribbon.RibbonStrings.ThemeColors = langfile.ReadString(sekcja, "ThemeColors", "ThemeColors");

		// The key is the app button's current text, which is then replaced, so a second call on
		// the same ribbon would look up the translated text as its key.
		kontrolka = ribbon.RibbonAppButton.AppButtonText;
		ribbon.RibbonAppButton.AppButtonText = langfile.ReadStringExactValue(sekcja, kontrolka, "Text");
		ribbon.RibbonAppButton.AppButtonToolTipBody = langfile.ReadStringExactValue(sekcja, kontrolka, "Tip");
		// The tooltip title mirrors the newly set button text.
		ribbon.RibbonAppButton.AppButtonToolTipTitle = ribbon.RibbonAppButton.AppButtonText;
		for (int i = 0; i < ribbon.RibbonAppButton.AppButtonSpecs.Count; i++)
		{
			LoadTextToKryptonButton(ribbon.RibbonAppButton.AppButtonSpecs[i], sekcja);
		}

		// App-menu items whose key has a Text1 value get Text1 and Text2 (empty when missing);
		// otherwise the plain value is used, falling back to the key itself.
		foreach (object element in ribbon.RibbonAppButton.AppButtonMenuItems)
			if (element is KryptonContextMenuItem)
			{
				KryptonContextMenuItem temp = element as KryptonContextMenuItem;
				if (temp.Tag != null)
				{
					kontrolka = temp.Tag.ToString();
					string orygText = langfile.ReadStringExactValue(sekcja, kontrolka, "Text1", null);
					if (string.IsNullOrEmpty(orygText))
						temp.Text = langfile.ReadString(sekcja, kontrolka, kontrolka);
					else
					{
						temp.Text = orygText;
						temp.ExtraText = langfile.ReadStringExactValue(sekcja, kontrolka, "Text2", "");
					}
					// Only the first child is examined and only when it is a
					// KryptonContextMenuItems, so just one level of submenu is translated here.
					if (temp.Items.Count > 0 && temp.Items[0] is KryptonContextMenuItems)
					{

						KryptonContextMenuItems mis = (KryptonContextMenuItems)temp.Items[0];

						for (int i = 0; i < mis.Items.Count; i++)
						{
							if (mis.Items[i] is KryptonContextMenuItem && mis.Items[i].Tag != null)
							{
								kontrolka = mis.Items[i].Tag.ToString();
								orygText = langfile.ReadStringExactValue(sekcja, kontrolka, "Text1", null);
								// Submenu items keep their text unless a non-empty Text1 value
								// exists.
								if (!string.IsNullOrEmpty(orygText))
								{
									((KryptonContextMenuItem)mis.Items[i]).Text = orygText;
									((KryptonContextMenuItem)mis.Items[i]).ExtraText = langfile.ReadStringExactValue(sekcja, kontrolka, "Text2", "");
								}
							}
						}
					}
				}
			}
			else if (element is KryptonContextMenuHeading)
			{
				KryptonContextMenuHeading temp = element as KryptonContextMenuHeading;
				if (temp.Tag != null)
				{
					kontrolka = temp.Tag.ToString();
					// Headings take the "value" entry under their Tag key, with a null default.
					temp.Text = langfile.ReadStringExactValue(sekcja, kontrolka, "value", null);
				}
			}

		ribbon.RibbonStrings.RecentDocuments = langfile.ReadString("Ribbon", "RecentDocuments", "RecentDocuments");
		#endregion
		#region TABS
        // A tab's Tag is its key when present, otherwise its current Text; with no Tag, a repeated
        // call looks up the already translated text.
        for (int i = 0; i < ribbon.RibbonTabs.Count; i++) {
            if (ribbon.RibbonTabs[i].Tag == null)
                kontrolka = ribbon.RibbonTabs[i].Text;
            else
                kontrolka = ribbon.RibbonTabs[i].Tag.ToString();
            ribbon.RibbonTabs[i].Text = langfile.ReadString(sekcja, kontrolka);
        #region GROUPS
			for (int j = 0; j < ribbon.RibbonTabs[i].Groups.Count; j++)
			{

				KryptonRibbonGroup group = ribbon.RibbonTabs[i].Groups[j];
				// A group without a Tag is skipped together with everything inside it.
				if (group.Tag == null) continue;
				kontrolka = group.Tag.ToString();
				// TextLine2 uses a null default, whereas the items below default it to an empty
				// string.
				group.TextLine1 = langfile.ReadStringExactValue(sekcja, kontrolka, "Text1");
				group.TextLine2 = langfile.ReadStringExactValue(sekcja, kontrolka, "Text2", null);
				#region CONTAINS
				for (int k = 0; k < group.Items.Count; k++)
				{
					KryptonRibbonGroupContainer container = group.Items[k];
					// Only Lines and Triple containers are examined; any other container keeps a
					// count of 0 and is skipped.
					int containerItemsCount = 0;
					if (container is KryptonRibbonGroupLines) containerItemsCount = ((KryptonRibbonGroupLines)container).Items.Count;
					if (container is KryptonRibbonGroupTriple) containerItemsCount = ((KryptonRibbonGroupTriple)container).Items.Count;
					for (int l = 0; l < containerItemsCount; l++)
					{
						object item = null;
						if (container is KryptonRibbonGroupLines)
							item = ((KryptonRibbonGroupLines)container).Items[l];
						if (container is KryptonRibbonGroupTriple)
							item = ((KryptonRibbonGroupTriple)container).Items[l];

						if (item == null) continue;

						if (item is KryptonRibbonGroupButton)
						{

							if (((KryptonRibbonGroupButton)item).Tag == null) continue;
							kontrolka = ((KryptonRibbonGroupButton)item).Tag.ToString();
							// Buttons whose Tag is null or renders as an empty string are left as
							// they are.
							if (string.IsNullOrEmpty(kontrolka)) continue;
							((KryptonRibbonGroupButton)item).TextLine1 = langfile.ReadStringExactValue(sekcja, kontrolka, "Text1");
							((KryptonRibbonGroupButton)item).TextLine2 = langfile.ReadStringExactValue(sekcja, kontrolka, "Text2", "");
							((KryptonRibbonGroupButton)item).ToolTipBody = langfile.ReadStringExactValue(sekcja, kontrolka, "Tip", "");
							// The tooltip title is copied from TextLine1 only when a non-empty tip
							// was found, so items without a tip show no tooltip title.
							if (!string.IsNullOrEmpty(((KryptonRibbonGroupButton)item).ToolTipBody))
								((KryptonRibbonGroupButton)item).ToolTipTitle = ((KryptonRibbonGroupButton)item).TextLine1;

						}
						else if (item is KryptonRibbonGroupLabel)
						{
							KryptonRibbonGroupLabel label = item as KryptonRibbonGroupLabel;
							if (((KryptonRibbonGroupItem)label).Tag == null) continue;
							kontrolka = ((KryptonRibbonGroupItem)label).Tag.ToString();
							label.TextLine1 = langfile.ReadStringExactValue(sekcja, kontrolka, "Text1");
							label.TextLine2 = langfile.ReadStringExactValue(sekcja, kontrolka, "Text2", "");
							label.ToolTipBody = langfile.ReadStringExactValue(sekcja, kontrolka, "Tip", "");
							if (!string.IsNullOrEmpty(label.ToolTipBody))
								label.ToolTipTitle = label.TextLine1;
						}
						else if (item is KryptonRibbonGroupNumericUpDown)
						{
							KryptonRibbonGroupNumericUpDown numericUpDown = item as KryptonRibbonGroupNumericUpDown;
							// For numeric up/down items only their button specs are translated,
							// each keyed by its own Tag with the "value" entry.
							if (numericUpDown.ButtonSpecs.Count > 0)
							{
								foreach (ButtonSpecAny spec in numericUpDown.ButtonSpecs)
								{
									if (spec.Tag == null) continue;
									kontrolka = spec.Tag.ToString();
									spec.Text = langfile.ReadStringExactValue(sekcja, kontrolka, "value", "");
								}
							}
						}
						else if (item is KryptonRibbonGroupCheckBox)
						{
							KryptonRibbonGroupCheckBox checkBox = item as KryptonRibbonGroupCheckBox;
							if (((KryptonRibbonGroupItem)checkBox).Tag == null) continue;
							kontrolka = ((KryptonRibbonGroupItem)checkBox).Tag.ToString();
							checkBox.TextLine1 = langfile.ReadStringExactValue(sekcja, kontrolka, "Text1");
							checkBox.TextLine2 = langfile.ReadStringExactValue(sekcja, kontrolka, "Text2", "");
							checkBox.ToolTipBody = langfile.ReadStringExactValue(sekcja, kontrolka, "Tip", "");
							if (!string.IsNullOrEmpty(checkBox.ToolTipBody))
								checkBox.ToolTipTitle = checkBox.TextLine1;
						}
						else if (item is KryptonRibbonGroupRadioButton)
						{
							KryptonRibbonGroupRadioButton radio = item as KryptonRibbonGroupRadioButton;
							if (((KryptonRibbonGroupItem)radio).Tag == null) continue;
							kontrolka = ((KryptonRibbonGroupItem)radio).Tag.ToString();
							radio.TextLine1 = langfile.ReadStringExactValue(sekcja, kontrolka, "Text1");
							radio.TextLine2 = langfile.ReadStringExactValue(sekcja, kontrolka, "Text2", "");
							radio.ToolTipBody = langfile.ReadStringExactValue(sekcja, kontrolka, "Tip", "");
							if (!string.IsNullOrEmpty(radio.ToolTipBody))
								radio.ToolTipTitle = radio.TextLine1;
						}
						else if (item is KryptonRibbonGroupCustomControl)
						{
							// Of custom controls only color buttons are handled, keyed by their
							// Tag.
							object customControl = ((KryptonRibbonGroupCustomControl)item).CustomControl;
							if (customControl is KryptonColorButton)
							{
								KryptonColorButton colorButton = (KryptonColorButton)customControl;
								if (colorButton.Tag == null) continue;
								kontrolka = colorButton.Tag.ToString();
								colorButton.Text = langfile.ReadStringExactValue(sekcja, kontrolka, "value");
							}
						}
					}
				#endregion
				}
			#endregion
			}
		}
		#endregion
	}
	#endregion

	#region TOOLSTRIP
	/// <summary>
	/// toolStripMenuItem1.DropDownItems[0] - podmenu
	/// </summary>
	private void WczytajDlaToolStripMenuItem(ToolStripMenuItem MenuItem, string XmlSection)
	{
		// An empty default plus the length check keeps the current text when no entry exists; the
		// walk then descends into every nested menu item.
		string locString = langfile.ReadString(XmlSection, MenuItem.Name, "");
		if (locString.Length > 0) MenuItem.Text = locString;
		foreach (ToolStripItem mis in MenuItem.DropDownItems)
		{
			if (mis is ToolStripMenuItem) WczytajDlaToolStripMenuItem((ToolStripMenuItem)mis, XmlSection);
		}
	}

	internal void WczytajAutoDlaMenuPodrecznego(ContextMenuStrip menu, string xmlSection)
	{
		// Only top-level ToolStripMenuItem entries are handled; separators and other item types
		// are skipped.
		for (int j = 0; j < menu.Items.Count; j++)
		{
			if (menu.Items[j] is ToolStripMenuItem) WczytajDlaToolStripMenuItem(menu.Items[j] as ToolStripMenuItem, xmlSection);
		}
	}

	internal string WczytajJezyk()
	{
		// Reads the "Lang" key of the "Lang" section, giving "??" when it is absent.
		return langfile.ReadString("Lang", "Lang", "??");
	}

	internal void ReadToolStrip(ToolStrip tool, string sekcja)
	{
		string odczyt;
		// Only plain buttons and drop-down buttons are translated, keyed by Name; an empty or
		// missing value keeps the current text.
		foreach (ToolStripItem item in tool.Items)
		{
			if (item is ToolStripButton)
			{
				odczyt = langfile.ReadString(sekcja, item.Name, "");
				if (!string.IsNullOrEmpty(odczyt)) ((ToolStripButton)item).Text = odczyt;
			}
			else if (item is ToolStripDropDownButton)
			{
				odczyt = langfile.ReadString(sekcja, item.Name, "");
				if (!string.IsNullOrEmpty(odczyt)) ((ToolStripDropDownButton)item).Text = odczyt;
			}
		}
	}
	#endregion
	#region KRYPTONMANAGER String
	/// <summary>
	/// Ustawia kontrolkom domyślnym nowe nazwy dla określonego ustawienia regionalnego.
	/// </summary>
	internal void LoadGlobalString(KryptonManager manager, string section)
	{
		// These captions go through the wrapper ReadString, so "#47" is turned into "/" and each
		// English key name serves as its default.
		manager.GlobalStrings.Abort = ReadString(section, "Abort", "Abort");
		manager.GlobalStrings.Cancel = ReadString(section, "Cancel", "Cancel");
		manager.GlobalStrings.Close = ReadString(section, "Close", "Close");
		manager.GlobalStrings.Ignore = ReadString(section, "Ignore", "Ignore");
		manager.GlobalStrings.No = ReadString(section, "No", "No");
		manager.GlobalStrings.OK = ReadString(section, "OK", "OK");
		manager.GlobalStrings.Retry = ReadString(section, "Retry", "Retry");
		manager.GlobalStrings.Yes = ReadString(section, "Yes", "Yes");
		manager.GlobalStrings.Today = ReadString(section, "Today", "Today");
	}
	#endregion
}
