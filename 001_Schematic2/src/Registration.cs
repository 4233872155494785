/*
 * Holds the licensee details shown in the title block, along with the demo flag. Initialise must
 * run first, because it creates the Reg instance that every other method calls. CheckRegisterData
 * and CheckRegistration query that instance. If the reply has exactly eight lines, they fill in
 * the licensee fields and clear the demo flag; otherwise they fill the fields with a placeholder
 * identity and set demo mode. CheckRegisterData also writes the product name, version and user
 * into the first open form's caption, and GetFullInfo joins the stored fields into multi-line
 * text.
 */
using System;

using System.Windows.Forms;
using reg;

static class Registration
{

    static internal string UserName = null;
    static internal string Address = null;
    static internal string PhoneNumber = null;
    static internal string Fax = null;
    static internal string Mail = null;
    static internal bool Beta = false;
    static string dopisek = "";
    static internal string Dopisek
    {
        get { return dopisek.Trim(); }
    }
    static reg.Reg Rejestracja = null;
    static uint programID = 0;
    /// <summary>
    /// These two values are passed by reference into a7 before each further call on Rejestracja, so
    /// every call sees the values left by the previous one.
    /// </summary>
    static string haszWywolania = "";
    static int NumerWywolania = 1;
    static bool isDemo = true;
    static internal bool IsDemo
    {
        get
        {
            return isDemo;
        }
    }
    static internal void Initialise(uint ProgramID, bool IsBeta, string langName)
    {
        Rejestracja = new reg.Reg();
        Beta = IsBeta;
        // The suffix is appended to the product name in the caption; Dopisek returns it with the
        // surrounding spaces trimmed.
        if (Beta) dopisek = " (beta!) ";
        programID = ProgramID;
        string InitText = Rejestracja.a5(programID);
        string Hasz = Rejestracja.a8();
        Rejestracja.a1_fast(Hasz, langName, InitText, ProgramID, System.Windows.Forms.Application.ProductVersion, ref haszWywolania);
    }
    static internal void CheckRegisterData(string headerText)
    {
        if (Beta) dopisek = " (beta!) ";
        Rejestracja.a7(ref haszWywolania, ref NumerWywolania);
        if (Rejestracja.a3(haszWywolania))
        {
            Rejestracja.a7(ref haszWywolania, ref NumerWywolania);
            string data = Rejestracja.a4(haszWywolania);
            // The reply must split into exactly eight newline-separated fields. Field 0 is the
            // name, fields 1 to 3 form the address (a newline after the first, a space before the
            // third), and fields 5 to 7 are phone, fax and mail.
            string[] datadiv = data.Split('\n');
            if (datadiv != null && datadiv.Length == 8)
            {
                UserName = datadiv[0];
                Address = datadiv[1] + "\n" + datadiv[2] + " " + datadiv[3];
                PhoneNumber = datadiv[5];
                Fax = datadiv[6];
                Mail = datadiv[7];

                if (System.Windows.Forms.Application.OpenForms.Count > 0 && !string.IsNullOrEmpty(headerText))
                {
                    // Placeholders in headerText are replaced as follows: %1% becomes the product
                    // name plus the beta suffix, %2% the product version and %3% the user name.
                    System.Windows.Forms.Application.OpenForms[0].Text = headerText.Replace("%1%", System.Windows.Forms.Application.ProductName + dopisek).Replace("%2%", System.Windows.Forms.Application.ProductVersion).Replace("%3%", UserName);

                    isDemo = false;
                }
                return;
            }
        }
        isDemo = true;
        string user = "EFNP";
        string uuser = "";

        // Builds the placeholder name by lowering each character code of the literal by one. The
        // address and mail are then composed from that name, and the phone and fax are
        // zero-filled.
        for (int i = 0; i < user.Length; i++)
        {
            uuser += Convert.ToChar(Convert.ToInt32(user[i]) - 1);
        }
        UserName = uuser;
        Address = "ul." + uuser + " 1\n00-00 " + uuser;
        PhoneNumber = "+00 00 000 000";
        Fax = "+00 00 000 000";
        Mail = uuser + "@" + uuser + ".pl";
        if (System.Windows.Forms.Application.OpenForms.Count > 0 && !string.IsNullOrEmpty(headerText))
        {
            System.Windows.Forms.Application.OpenForms[0].Text = headerText.Replace("%1%", System.Windows.Forms.Application.ProductName + dopisek).Replace("%2%", System.Windows.Forms.Application.ProductVersion).Replace("%3%", UserName);
        }
    }

    static internal bool CheckRegistration()
    {
        Rejestracja.a7(ref haszWywolania, ref NumerWywolania);
        if (Rejestracja.a3(haszWywolania))
        {
            Rejestracja.a7(ref haszWywolania, ref NumerWywolania);
            string data = Rejestracja.a4(haszWywolania);
            string[] datadiv = data.Split('\n');
            if (datadiv != null && datadiv.Length == 8)
            {
                UserName = datadiv[0];
                Address = datadiv[1] + "\n" + datadiv[2] + " " + datadiv[3];
                PhoneNumber = datadiv[5];
                Fax = datadiv[6];
                Mail = datadiv[7];
                isDemo = false;
                // Returns the demo flag, so false means licence data was read.
                return isDemo;
            }
        }
        isDemo = true;
        string user = "EFNP";
        string uuser = "";

        for (int i = 0; i < user.Length; i++)
        {
            uuser += Convert.ToChar(Convert.ToInt32(user[i]) - 1);
        }
        UserName = uuser;
        Address = "ul." + uuser + " 1\n00-00 " + uuser;
        PhoneNumber = "+00 00 000 000";
        Fax = "+00 00 000 000";
        Mail = uuser + "@" + uuser + ".pl";
        return isDemo;
    }
    static internal void ShowRegistrationForm()
    {
        Rejestracja.a7(ref haszWywolania, ref NumerWywolania);

        Rejestracja.a2(haszWywolania);

        // Re-reads the registration after a2, so the fields and the demo flag reflect whatever the
        // form left behind.
        CheckRegistration();
    }

    static internal string GetFullInfo()
    {
        string userinf = "";
        userinf += UserName;
        userinf += "\n" + Address;
        if (!String.IsNullOrEmpty(PhoneNumber))
            if (Environment.OSVersion.Version.Major < 6)
                userinf += "\ntel.:" + PhoneNumber;
            else
                userinf += "\n☎" + PhoneNumber;
        if (!String.IsNullOrEmpty(Fax))
            userinf += "\nFax:" + Fax;
        if (!String.IsNullOrEmpty(Mail))
            userinf += "\ne-mail:" + Mail;
        return userinf;
    }
}
