/*
 * Applies translated strings from one language source, held in langfile, to Windows Forms and
 * Krypton controls, context menus, ribbons, tool strips and the KryptonManager global strings.
 * Each entry point walks a control tree or item collection and builds a lookup key for every
 * element from a section name and the element's Name, UniqueName or Tag. The lookup result is then
 * assigned to that element's text properties. WczytajAutoDlaKontenera is the main recursive
 * walker: it hands ribbons to LoadLangToRibbon, buttons and labels to
 * LoadTextToKryptonButtonOrKryptonLabel and button specs to LoadTextToKryptonButton. It recurses
 * into navigator pages, header group panels and child controls. A virtual hook lets a subclass
 * keep chosen controls out of the walk.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Navigator;
using System.Xml;
using System.IO;

/// <summary>
/// Every loading method reads from the single source in langfile, so all lookups made after
/// construction come from the source chosen by the constructor.
/// </summary>
class Lang
{
    /// <summary>
    /// Created by each constructor; it is public, so callers can also read from the same source
    /// directly.
    /// </summary>
    public Napisy langfile;
    private string fileName, rootName;

    private ToolTip _ToolTiper;

    public ToolTip ToolTiper
    {
        set { _ToolTiper = value; }
    }

    /// <summary>
    /// Both names are kept and forwarded, together with false, to the Napisy constructor.
    /// </summary>
    public Lang(string fileName, string rootName)
    {
        this.fileName = fileName;
        this.rootName = rootName;
        langfile = new Napisy(fileName, rootName, false);
    }

    /// <summary>
    /// Uses "Settings" as the root name.
    /// </summary>
    public Lang(string fileName) : this(fileName, "Settings")
    {
        
    }

    /// <summary>
    /// Only the stream is passed to Napisy here; rootName is stored but is not forwarded, unlike in
    /// the file-name constructor.
    /// </summary>
    public Lang(Stream file, string rootName)
    {
        this.rootName = rootName;
        langfile = new Napisy(file);
    }

    /// <summary>
    /// Uses "Settings" as the root name for the stream source.
    /// </summary>
    public Lang(Stream file) : this(file, "Settings")
    {

    }

    /// <summary>
    /// Wraps an already loaded XmlDocument; the root name is fixed to "Settings".
    /// </summary>
    public Lang(XmlDocument xmlDocument)
    {
        rootName = "Settings";
        langfile = new Napisy(xmlDocument);
    }

    /// <summary>
    /// Replaces every "#47" in the result with a slash, so "A#47B" becomes "A/B". A null result is
    /// passed back as null. Of the loaders in this class, only LoadGlobalString goes through this
    /// wrapper; the others call langfile.ReadString directly and get no replacement.
    /// </summary>
    public string ReadString(string section, string name, string defaultValue)
    {
        string str = langfile.ReadString(section, name, defaultValue);
        if (str != null)
            return str.Replace("#47", "/");
        return null;
    }

    /// <summary>
    /// Reads a named value of an entry instead of the entry's plain text. The "#47" replacement is
    /// not applied here.
    /// </summary>
    public string ReadStringFromValue(string section, string name, string valueName,
        string defaultValue)
    {
        return langfile.ReadStringExactValue(section, name, valueName, defaultValue);
    }

    /// <summary>
    /// Same walk with no list of controls to skip.
    /// </summary>
    public void WczytajAutoDlaKontenera(Control.ControlCollection controls, bool CzyToForma, string nazwaFormy)
    {
        WczytajAutoDlaKontenera(controls, CzyToForma, nazwaFormy, null);
    }

    /// <summary>
    /// Returning true makes the walk skip the control together with all of its children. The base
    /// version returns false, so nothing is skipped unless a subclass overrides it.
    /// </summary>
    public virtual bool CzyPominacBoWczytaSieSama(Control kontrolka)
    {
        return false;
    }

    /// <summary>
    /// Walks one control collection and uses nazwaFormy as the section for every lookup. Nested
    /// calls pass CzyToForma as false, so the form caption is set only once, from the top-level
    /// call. A name in skipControls, matched against Control.Name, excludes that control and
    /// everything beneath it at every depth, because the same list is passed down.
    /// </summary>
    public void WczytajAutoDlaKontenera(Control.ControlCollection kontener, bool CzyToForma,
        string nazwaFormy, List<string> skipControls)
    {
        // The collection's owner is expected to be a Form. Its caption is looked up under the
        // form's Name, with the current Text passed as the default.
        if (CzyToForma)
        {
            (kontener.Owner as Form).Text = langfile.ReadString(nazwaFormy, ((Form)kontener.Owner).Name, ((Form)kontener.Owner).Text);
        }
        foreach (Control kontrolka in kontener)
        {
            // The subclass hook is checked before the name list.
            if (CzyPominacBoWczytaSieSama(kontrolka) || (skipControls != null && skipControls.Contains(kontrolka.Name)))
                continue;
                
            // The ribbon is handled entirely by LoadLangToRibbon with the form's section; the walk
            // does not descend into the ribbon's child controls.
            if (kontrolka is KryptonRibbon)
            {
                KryptonRibbon Temp = (KryptonRibbon)kontrolka;
                LoadLangToRibbon(nazwaFormy, ref Temp);
            }
            else if (LoadTextToKryptonButtonOrKryptonLabel(kontrolka, nazwaFormy))
            {

            }
            else
            {
                // Reached only for controls that are neither a ribbon nor a button, label or color
                // button, because the helper above returns true after handling those types and the
                // branch it guards is empty.
                if (kontrolka is KryptonNavigator)
                {
                    // Each page reads four separate values keyed by the page Name. Each value is
                    // applied only when found, so missing entries leave the designer text in
                    // place.
                    for (int i = 0; i < (kontrolka as KryptonNavigator).Pages.Count; i++)
                    {
                        var page = (kontrolka as KryptonNavigator).Pages[i];

                        string a;
                        a = langfile.ReadStringExactValue(nazwaFormy, page.Name, "Text", null);
                        if (a != null)
                            page.Text = a;
                        a = langfile.ReadStringExactValue(nazwaFormy, page.Name, "TextDescription", null);
                        if (a != null)
                            page.TextDescription = a;
                        a = langfile.ReadStringExactValue(nazwaFormy, page.Name, "TextTitle", null);
                        if (a != null)
                            page.TextTitle = a;
                        // The tooltip title is copied from TextTitle after TextTitle may have been
                        // updated above, so the order of these reads matters.
                        a = langfile.ReadStringExactValue(nazwaFormy, page.Name, "ToolTipBody", null);
                        if (a != null)
                        {
                            page.ToolTipTitle = page.TextTitle;
                            page.ToolTipBody = a;
                        }

                        // Page contents are walked with the same section and skip list.
                        WczytajAutoDlaKontenera(page.Controls, false, nazwaFormy, skipControls);
                    }
                }
                else
                {
                    // This check does not end the chain: a group box also falls through to the
                    // final else below. There it gets Text from its plain entry and has its
                    // Controls walked, in addition to the heading set here.
                    if (kontrolka is KryptonGroupBox)
                    {
                        string a = langfile.ReadStringExactValue(nazwaFormy, ((KryptonGroupBox)kontrolka).Name, "value", null);
                        if (a != null)
                            ((KryptonGroupBox)kontrolka).Values.Heading = a;
                    }

                    // Only the primary heading, the contents of Panel and the button specs are
                    // translated. The header group itself gets no plain Text lookup.
                    if (kontrolka is KryptonHeaderGroup)
                    {
                        string a = langfile.ReadStringExactValue(nazwaFormy, kontrolka.Name, "PrimaryHeading", null);
                        if (a != null)
                            ((KryptonHeaderGroup)kontrolka).ValuesPrimary.Heading = a;
                        if (((KryptonHeaderGroup)kontrolka).Panel.Controls.Count > 0)
                            WczytajAutoDlaKontenera(((KryptonHeaderGroup)kontrolka).Panel.Controls, false, nazwaFormy, skipControls);

                        // Each button spec is looked up by its UniqueName in the same section.
                        for (int i = 0; i < ((KryptonHeaderGroup)kontrolka).ButtonSpecs.Count; i++)
                        {
                            LoadTextToKryptonButton(((KryptonHeaderGroup)kontrolka).ButtonSpecs[i], nazwaFormy);
                        }
                    }
                    else
                        if (kontrolka is KryptonHeader)
                        {
                            // A plain entry sets Text and takes priority. Only when that lookup
                            // gives null are Text1 and Text2 used for the heading and the
                            // description.
                            string a = langfile.ReadString(nazwaFormy, kontrolka.Name, null);
                            if (a != null)
                                kontrolka.Text = a;
                            else
                            {
                                a = langfile.ReadStringExactValue(nazwaFormy, kontrolka.Name, "Text1", null);
                                if (a != null)
                                    ((KryptonHeader)kontrolka).Values.Heading = a;
                                a = langfile.ReadStringExactValue(nazwaFormy, kontrolka.Name, "Text2", null);
                                if (a != null)
                                    ((KryptonHeader)kontrolka).Values.Description = a;
                            }
                        }
                        else
                            if (kontrolka is KryptonTextBox)
                            {
                                // Button specs are translated only when the plain entry is null;
                                // when a plain entry exists, only Text is set.
                                string a = langfile.ReadString(nazwaFormy, kontrolka.Name, null);
                                if (a != null)
                                    kontrolka.Text = a;
                                else
                                {
                                    a = langfile.ReadStringExactValue(nazwaFormy, kontrolka.Name, "Text1", null);
                                    if (a != null)
                                        kontrolka.Text = a;

                                    for (int i = 0; i < ((KryptonTextBox)kontrolka).ButtonSpecs.Count; i++)
                                    {
                                        LoadTextToKryptonButton(((KryptonTextBox)kontrolka).ButtonSpecs[i], nazwaFormy);
                                    }
                                }
                            }
                            else
                            {
                                // Fallback for every other control: the plain entry sets Text, and
                                // any children are walked recursively, which covers ordinary
                                // panels and containers.
                                string a = langfile.ReadString(nazwaFormy, kontrolka.Name, null);
                                if (a != null)
                                    kontrolka.Text = a;

                                if (kontrolka.Controls.Count > 0)
                                    WczytajAutoDlaKontenera(kontrolka.Controls, false, nazwaFormy, skipControls);
                            }
                }
            }
        }
    }

    /// <summary>
    /// The section comes from menu.Tag and each item's key from its own Tag. Items without a Tag
    /// keep their text.
    /// </summary>
    public void ReadKryptonContextMenu(KryptonContextMenu menu)
    {
        ReadKryptonContextItems(menu, menu.Items);
    }

    /// <summary>
    /// Walks a top-level item collection. KryptonContextMenuItems groups are passed to
    /// ReadKryptonContextMenuItems, single items get Text from their "value" entry, and an item
    /// with sub-items sends those back through this method, so the two methods recurse into each
    /// other.
    /// </summary>
    private void ReadKryptonContextItems(KryptonContextMenu menu, KryptonContextMenuCollection _items)
	{
		foreach (var item in _items)
		{
			if (item is KryptonContextMenuItems)
			{
				KryptonContextMenuItems subitems = item as KryptonContextMenuItems;
				if (subitems != null)
					ReadKryptonContextMenuItems(menu, subitems.Items);
			}
			else if (item is KryptonContextMenuItem)
			{
				KryptonContextMenuItem subitem = item as KryptonContextMenuItem;
                // Both tags are needed, because one supplies the section and the other the key.
                if (subitem.Tag != null && menu.Tag != null)
                {
                    subitem.Text = langfile.ReadStringExactValue(menu.Tag.ToString(), subitem.Tag.ToString(), "value", null);
                }
                // Submenus are walked with the same menu, so nested items use the same section.
                if (subitem.Items.Count > 0)
				{
					ReadKryptonContextItems(menu, subitem.Items);
				}
			}

		}
	}

    /// <summary>
    /// Handles the collection inside a KryptonContextMenuItems group. Nested groups recurse here,
    /// and an item's own sub-items go back to ReadKryptonContextItems.
    /// </summary>
    private void ReadKryptonContextMenuItems(KryptonContextMenu menu, KryptonContextMenuItemCollection itemsCollection)
    {
        // This runs on every call, including each nested group, so a menu with no Tag can log
        // several times. Its items are still walked, but none of them get text, because every
        // assignment requires menu.Tag.
        if (menu.Tag == null)
        {
            Logger.LogInfo("menu.Tag == null; " + menu.ToString());
        }

        foreach (object collection in itemsCollection)
        {
            if (collection is KryptonContextMenuItems)
            {
                KryptonContextMenuItems items = collection as KryptonContextMenuItems;
                ReadKryptonContextMenuItems(menu, items.Items);
            }
            else if (collection is KryptonContextMenuItem)
            {
                KryptonContextMenuItem subitem = collection as KryptonContextMenuItem;
                if (subitem.Tag != null && menu.Tag != null)
                {
                    subitem.Text = langfile.ReadStringExactValue(menu.Tag.ToString(), subitem.Tag.ToString(), "value", null);
                }
                if (subitem.Items.Count > 0)
                {
                    ReadKryptonContextItems(menu, subitem.Items);
                }
            }
        }

    }

    /// <summary>
    /// Returns true for a button, label or color button so the caller stops dispatching that
    /// control, and false for anything else. The plain entry is tried first. Otherwise the "Text"
    /// value and the "Text2" value (the extra text) are used. A color button gets a new Text only
    /// from the plain entry.
    /// </summary>
    internal bool LoadTextToKryptonButtonOrKryptonLabel(Control kontrolka, string nazwaFormy)
    {
        if (kontrolka is KryptonButton || kontrolka is KryptonLabel || kontrolka is KryptonColorButton)
        {
            string a = langfile.ReadString(nazwaFormy, kontrolka.Name, null);
            if (a != null)
                kontrolka.Text = a;
            else
            {
                a = langfile.ReadStringExactValue(nazwaFormy, kontrolka.Name, "Text", null);
                string b = langfile.ReadStringExactValue(nazwaFormy, kontrolka.Name, "Text2", null);
                if (kontrolka is KryptonButton)
                {
                    if (a != null)
                        ((KryptonButton)kontrolka).Text = a;

                    if (b != null)
                        ((KryptonButton)kontrolka).Values.ExtraText = b;
                }
                else
                if (kontrolka is KryptonLabel)
                {
                    if (a != null)
                        ((KryptonLabel)kontrolka).Text = a;
                    if (b != null)
                        ((KryptonLabel)kontrolka).Values.ExtraText = b;
                }
            }

            // Runs whether or not the text lookup succeeded. The color picker captions always come
            // from the "Ribbon" section, not from nazwaFormy, and each uses its own key as the
            // default.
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
        return false;
    }

    /// <summary>
    /// Keyed by UniqueName. A plain entry sets Text and returns at once, so extra text and tooltip
    /// are left untouched. Otherwise the Text1, Text2 and Tip values are each applied only when
    /// found.
    /// </summary>
    internal void LoadTextToKryptonButton(ButtonSpec kontrolka, string nazwaFormy)
    {
        string a = langfile.ReadString(nazwaFormy, kontrolka.UniqueName, null);
        if (a != null)
        {
            kontrolka.Text = a;
            return;
        }

        a = langfile.ReadStringExactValue(nazwaFormy, kontrolka.UniqueName, "Text1", null);
        if (a != null)
            kontrolka.Text = a;
        a = langfile.ReadStringExactValue(nazwaFormy, kontrolka.UniqueName, "Text2", null);
        if (a != null)
            kontrolka.ExtraText = a;
        a = langfile.ReadStringExactValue(nazwaFormy, kontrolka.UniqueName, "Tip", null);
        if (a != null)
        {
            kontrolka.ToolTipBody = a;
            // The title copies Text after Text1 may have replaced it above.
            kontrolka.ToolTipTitle = kontrolka.Text;
            kontrolka.AllowInheritToolTipTitle = true;
        }

    }

    /// <summary>
    /// Fills the ribbon in this order: quick access tooltips, color picker captions, the app button
    /// and its specs and menu items, the recent documents caption, and then each tab with its
    /// groups and their items. sekcja is the section for most lookups.
    /// </summary>
    internal void LoadLangToRibbon(string sekcja, ref KryptonRibbon ribbon)
    {
        string a = null;
        // Every quick access entry is cast to KryptonRibbonQATButton; entries without a Tag keep
        // their tooltip title.
        if (ribbon.QATButtons.Count > 0)
        {
            foreach (System.ComponentModel.Component component in ribbon.QATButtons)
            {
                var button = (KryptonRibbonQATButton)component;
                if (button.Tag != null)
                    button.ToolTipTitle = langfile.ReadStringExactValue(sekcja, button.Tag.ToString(), "Tip");
            }
        }

        // These four captions use the ribbon's own section, whereas KryptonColorButton captions
        // come from the "Ribbon" section.
        ribbon.RibbonStrings.MoreColors = langfile.ReadString(sekcja, "MoreColors", "MoreColors");
        ribbon.RibbonStrings.RecentColors = langfile.ReadString(sekcja, "RecentColors", "RecentColors");
        ribbon.RibbonStrings.StandardColors = langfile.ReadString(sekcja, "StandardColors", "StandardColors");
        ribbon.RibbonStrings.ThemeColors = langfile.ReadString(sekcja, "ThemeColors", "ThemeColors");

        // The current button text doubles as the lookup key. After one run the text holds the
        // translated string, so a second run on the same ribbon looks up under the translated text
        // as its key.
        a = ribbon.RibbonAppButton.AppButtonText;
        ribbon.RibbonAppButton.AppButtonText = langfile.ReadStringExactValue(sekcja, a, "Text");
        ribbon.RibbonAppButton.AppButtonToolTipBody = langfile.ReadStringExactValue(sekcja, a, "Tip");
        // The tooltip title repeats the newly assigned button text.
        ribbon.RibbonAppButton.AppButtonToolTipTitle = (ribbon.RibbonAppButton.AppButtonText);

        for (int i = 0; i < ribbon.RibbonAppButton.AppButtonSpecs.Count; i++)
        {
            LoadTextToKryptonButton(ribbon.RibbonAppButton.AppButtonSpecs[i], sekcja);
        }

        // Only menu items and headings are translated; other entry types are passed over.
        foreach (object collection in ribbon.RibbonAppButton.AppButtonMenuItems)
        {
            if (collection is KryptonContextMenuItem)
            {
                KryptonContextMenuItem subitem = collection as KryptonContextMenuItem;
                if (subitem.Tag != null)
                {
                    a = subitem.Tag.ToString();
                    // A non-empty Text1 value gives Text plus a Text2 extra text. When Text1 is
                    // null or empty, the plain entry is used, with the Tag as its default.
                    string aa1 = langfile.ReadStringExactValue(sekcja, a, "Text1", null);
                    if (string.IsNullOrEmpty(aa1))
                    {
                        subitem.Text = langfile.ReadString(sekcja, a, a);
                    }
                    else
                    {
                        subitem.Text = (aa1);
                        subitem.ExtraText = langfile.ReadStringExactValue(sekcja, a, "Text2", "");
                    }

                    // Only the first child is examined, and only if it is a group. Its items get
                    // text only when their Text1 value is non-empty. Deeper levels are not
                    // visited.
                    if (subitem.Items.Count > 0 && subitem.Items[0] is KryptonContextMenuItems)
                    {
                        KryptonContextMenuItems subitem2 = subitem.Items[0] as KryptonContextMenuItems;
                        for (int i = 0; i < subitem2.Items.Count; i++)
                        {
                            if (subitem2.Items[i] is KryptonContextMenuItem && subitem2.Items[i].Tag != null)
                            {
                                a = subitem2.Items[i].Tag.ToString();
                                string aa = langfile.ReadStringExactValue(sekcja, a, "Text1", null);
                                if (!string.IsNullOrEmpty(aa))
                                {
                                    ((KryptonContextMenuItem)subitem2.Items[i]).Text = (aa);
                                    ((KryptonContextMenuItem)subitem2.Items[i]).ExtraText = langfile.ReadStringExactValue(sekcja, a, "Text2", "");
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Headings take their text from the "value" entry and are assigned whatever the
                // lookup returns.
                if (collection is KryptonContextMenuHeading)
                {
                    KryptonContextMenuHeading subitem = collection as KryptonContextMenuHeading;
                    if (subitem.Tag != null)
                    {
                        a = subitem.Tag.ToString();
                        string a2 = langfile.ReadStringExactValue(sekcja, a, "value", null);
                        subitem.Text = a2;
                    }
                }
            }
        }

        // This caption comes from the "Ribbon" section regardless of sekcja.
        ribbon.RibbonStrings.RecentDocuments = langfile.ReadString("Ribbon", "RecentDocuments", "RecentDocuments");
        for (int i = 0; i < ribbon.RibbonTabs.Count; i++)
        {
            // A tab's key is its Tag when one is set and its current Text otherwise.
            if (ribbon.RibbonTabs[i].Tag == null)
                a = ribbon.RibbonTabs[i].Text;
            else
                a = ribbon.RibbonTabs[i].Tag.ToString();

            ribbon.RibbonTabs[i].Text = langfile.ReadString(sekcja, (a));
            for (int j = 0; j < ribbon.RibbonTabs[i].Groups.Count; j++)
            {
                var group = ribbon.RibbonTabs[i].Groups[j];
                // A group without a Tag is skipped together with every item inside it.
                if (group.Tag != null)
                {
                    a = group.Tag.ToString();
                    group.TextLine1 = langfile.ReadStringExactValue(sekcja, a, "Text1");
                    group.TextLine2 = langfile.ReadStringExactValue(sekcja, a, "Text2", null);

                    for (int k = 0; k < group.Items.Count; k++)
                    {
                        var item = group.Items[k];
                        // Only KryptonRibbonGroupLines and KryptonRibbonGroupTriple containers are
                        // searched. Any other container leaves itemcount at 0, so its items are
                        // not visited.
                        int itemcount = 0;
                        if (item is KryptonRibbonGroupLines)
                            itemcount = (item as KryptonRibbonGroupLines).Items.Count;
                        if (item is KryptonRibbonGroupTriple)
                            itemcount = (item as KryptonRibbonGroupTriple).Items.Count;
                        for (int l = 0; l < itemcount; l++)
                        {
                            object item2 = null;
                            if (item is KryptonRibbonGroupLines)
                                item2 = (item as KryptonRibbonGroupLines).Items[l];
                            if (item is KryptonRibbonGroupTriple)
                                item2 = (item as KryptonRibbonGroupTriple).Items[l];

                            if (item2 != null)
                            {
                                if (item2 is KryptonRibbonGroupButton)
                                {
                                    // continue moves on to the next item in the same container,
                                    // not the next group.
                                    if ((item2 as KryptonRibbonGroupButton).Tag == null)
                                        continue;
                                    a = (item2 as KryptonRibbonGroupButton).Tag.ToString();
                                    if (!string.IsNullOrEmpty(a))
                                    {
                                        var groupButton = item2 as KryptonRibbonGroupButton;
                                        groupButton.TextLine1 = langfile.ReadStringExactValue(sekcja, a, "Text1");
                                        groupButton.TextLine2 = langfile.ReadStringExactValue(sekcja, a, "Text2", "");
                                        groupButton.ToolTipBody = langfile.ReadStringExactValue(sekcja, a, "Tip", "");
                                        // A tooltip title is set only when a Tip was found, and it
                                        // repeats the button's first text line.
                                        if (!string.IsNullOrEmpty(groupButton.ToolTipBody))
                                        {
                                            groupButton.ToolTipTitle = groupButton.TextLine1;
                                        }
                                    }
                                }
                                else if (item2 is KryptonRibbonGroupLabel)
                                {
									var groupLabel = item2 as KryptonRibbonGroupLabel;
									if (groupLabel.Tag == null)
                                        continue;
                                    a = groupLabel.Tag.ToString();
                                    groupLabel.TextLine1 = langfile.ReadStringExactValue(sekcja, a, "Text1");
                                    groupLabel.TextLine2 = langfile.ReadStringExactValue(sekcja, a, "Text2", "");
                                    groupLabel.ToolTipBody = langfile.ReadStringExactValue(sekcja, a, "Tip", "");
                                    if (!string.IsNullOrEmpty(groupLabel.ToolTipBody))
                                    {
                                        groupLabel.ToolTipTitle = groupLabel.TextLine1;
                                    }
                                }
                                else if (item2 is KryptonRibbonGroupNumericUpDown)
                                {
									var groupNumericUpDown = item2 as KryptonRibbonGroupNumericUpDown;
                                    // Each button spec that has a Tag gets Text from its "value"
                                    // entry; the control itself is not translated.
                                    if (groupNumericUpDown.ButtonSpecs.Count > 0)
                                    {
                                        foreach (var bsc in groupNumericUpDown.ButtonSpecs)
                                        {
                                            if (bsc.Tag != null)
                                            {
                                                a = bsc.Tag.ToString();
                                                bsc.Text = langfile.ReadStringExactValue(sekcja, a, "value", "");
                                            }
                                        }
                                    }
                                }
                                else if (item2 is KryptonRibbonGroupCheckBox)
                                {
									var groupCheckBox = item2 as KryptonRibbonGroupCheckBox;
									if (groupCheckBox.Tag == null)
                                        continue;
                                    a = groupCheckBox.Tag.ToString();
                                    groupCheckBox.TextLine1 = langfile.ReadStringExactValue(sekcja, a, "Text1");
                                    groupCheckBox.TextLine2 = langfile.ReadStringExactValue(sekcja, a, "Text2", "");
                                    groupCheckBox.ToolTipBody = langfile.ReadStringExactValue(sekcja, a, "Tip", "");
                                    if (!string.IsNullOrEmpty(groupCheckBox.ToolTipBody))
                                    {
                                        groupCheckBox.ToolTipTitle = groupCheckBox.TextLine1;
                                    }
                                }
                                else if (item2 is KryptonRibbonGroupRadioButton)
                                {
									var groupRadioButton = item2 as KryptonRibbonGroupRadioButton;
                                    if (groupRadioButton.Tag == null)
                                        continue;
                                    a = groupRadioButton.Tag.ToString();
                                    groupRadioButton.TextLine1 = langfile.ReadStringExactValue(sekcja, a, "Text1");
                                    groupRadioButton.TextLine2 = langfile.ReadStringExactValue(sekcja, a, "Text2", "");
                                    groupRadioButton.ToolTipBody = langfile.ReadStringExactValue(sekcja, a, "Tip", "");
                                    if (!string.IsNullOrEmpty(groupRadioButton.ToolTipBody))
                                    {
                                        groupRadioButton.ToolTipTitle = groupRadioButton.TextLine1;
                                    }
                                }
                                else if (item2 is KryptonRibbonGroupCustomControl)
                                {
									// Only a hosted KryptonColorButton is handled; other hosted
									// controls keep their text.
									var customControl = ((KryptonRibbonGroupCustomControl)item2).CustomControl;
                                    if (customControl is KryptonColorButton)
                                    {
                                        var colorButton = customControl as KryptonColorButton;
                                        if (colorButton.Tag == null)
                                            continue;
                                        a = colorButton.Tag.ToString();
                                        colorButton.Text = langfile.ReadStringExactValue(sekcja, a, "value");
                                    }
                                }
                            }
                        }
                    }
                }

            }
        }
    }

    /// <summary>
    /// An empty result leaves the item's text unchanged. Sub-items are visited recursively through
    /// DropDownItems, and entries that are not ToolStripMenuItem, such as separators, are not
    /// visited.
    /// </summary>
    private void WczytajDlaToolStripMenuItem(ToolStripMenuItem MenuItem, string XmlSection)
    {
        string napis;
        napis = langfile.ReadString(XmlSection, MenuItem.Name, "");
        if (napis.Length > 0)
            MenuItem.Text = napis;
        foreach (ToolStripItem ToolStripItem1 in MenuItem.DropDownItems)
        {
            if (ToolStripItem1 is ToolStripMenuItem)
                WczytajDlaToolStripMenuItem((ToolStripMenuItem)ToolStripItem1, XmlSection);
        }
    }

    /// <summary>
    /// Starts from the top-level ToolStripMenuItem entries of a ContextMenuStrip; everything
    /// beneath them is reached by WczytajDlaToolStripMenuItem.
    /// </summary>
    internal void WczytajAutoDlaMenuPodrecznego(System.Windows.Forms.ContextMenuStrip menu, string xmlSection)
    {
        for (int i = 0; i < menu.Items.Count; i++)
        {
            if (menu.Items[i] is System.Windows.Forms.ToolStripMenuItem)
            {
                WczytajDlaToolStripMenuItem(menu.Items[i] as ToolStripMenuItem, xmlSection);
            }
        }
    }

    internal string WczytajJezyk()
    {
        // Reads the "Lang" key of the "Lang" section, with "??" as the default.
        string jezyk = langfile.ReadString("Lang", "Lang", "??");
        return jezyk;
    }

    /// <summary>
    /// Only top-level ToolStripButton and ToolStripDropDownButton items are translated, keyed by
    /// Name. The items inside a drop-down button are not visited, and an empty result leaves the
    /// text unchanged.
    /// </summary>
    internal void ReadToolStrip(System.Windows.Forms.ToolStrip tool, string sekcja)
    {
        foreach (object collection in tool.Items)
        {
            string napis;
            if (collection is System.Windows.Forms.ToolStripButton)
            {
                napis = langfile.ReadString(sekcja, ((System.Windows.Forms.ToolStripButton)collection).Name, "");
                if (!string.IsNullOrEmpty(napis))
                {
                    ((System.Windows.Forms.ToolStripButton)collection).Text = napis;
                }
                continue;
            }

            if (collection is System.Windows.Forms.ToolStripDropDownButton)
            {
                napis = langfile.ReadString(sekcja, ((System.Windows.Forms.ToolStripDropDownButton)collection).Name, "");
                if (!string.IsNullOrEmpty(napis))
                {
                    ((System.Windows.Forms.ToolStripDropDownButton)collection).Text = napis;
                }
                continue;
            }
        }
    }

    /// <summary>
    /// Uses this class's ReadString wrapper, so "#47" in these strings becomes a slash. Each key
    /// doubles as the English default.
    /// </summary>
    internal void LoadGlobalString(KryptonManager manager, string section)
    {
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
}
