/*
 * Locates shared and per-user data folders one level above the version-specific paths that Windows
 * Forms provides. It seeds these folders with copies of bundled files when they are absent and
 * adds access rules to what it creates. The copy helpers never overwrite an existing target, so
 * existing files are kept across runs, and access rules are only changed on Vista and later. A
 * separate check rejects project folders under Program Files or the system folder.
 */
using System;

using System.Windows.Forms;
using System.Security.AccessControl;

class ApplicationDataAndAccesInSystem
{
    internal static void SetFileAttributes(string plik)
    {
        if (!System.IO.File.Exists(plik)) return;
        Version os = Environment.OSVersion.Version;
        // A major version below 6 means a Windows release before Vista; there, and on systems
        // without Windows access rules, the file's rights are left unchanged.
        if (os.Major < 6 || Environment.OSVersion.Platform != PlatformID.Win32NT) return;

        System.Security.AccessControl.FileSecurity fSecurity = System.IO.File.GetAccessControl(plik);
        // With includeExplicit false and includeInherited true, only inherited rules are read,
        // keyed by NTAccount names. For each identity found, an explicit allow rule for full
        // control is added, and the whole set is written back in one call.
        AuthorizationRuleCollection rules = fSecurity.GetAccessRules(false, true, Type.GetType("System.Security.Principal.NTAccount"));
        string authorizedIdentity;
        foreach (AuthorizationRule rule in rules)
        {
            authorizedIdentity = rule.IdentityReference.Value;
            fSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(authorizedIdentity, System.Security.AccessControl.FileSystemRights.FullControl, System.Security.AccessControl.AccessControlType.Allow));
        }

        System.IO.File.SetAccessControl(plik, fSecurity);
    }

    internal static void SetDirectoryAttributes(string directory)
    {
        if (!System.IO.Directory.Exists(directory)) return;
        Version os = Environment.OSVersion.Version;
        if (os.Major < 6 || Environment.OSVersion.Platform != PlatformID.Win32NT) return;

        System.Security.AccessControl.DirectorySecurity dSecurity = System.IO.Directory.GetAccessControl(directory);
        AuthorizationRuleCollection rules = dSecurity.GetAccessRules(false, true, Type.GetType("System.Security.Principal.NTAccount"));
        string authorizedIdentity;
        foreach (AuthorizationRule rule in rules)
        {
            authorizedIdentity = rule.IdentityReference.Value;
            dSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(authorizedIdentity, System.Security.AccessControl.FileSystemRights.FullControl, System.Security.AccessControl.AccessControlType.Allow));
        }

        
        System.IO.Directory.SetAccessControl(directory, dSecurity);
    }

  

    internal static string CurrentPublicDataDirectory
    {
        get
        {
            // Application.CommonAppDataPath ends in a version folder, so going up one level gives
            // a folder shared by all versions. The trailing backslash is ensured because callers
            // append names by plain concatenation.
            string res = System.IO.Path.GetFullPath( Application.CommonAppDataPath + @"\..\");
            if (!res.EndsWith(@"\"))
                res += @"\";
            return res;
        }
    }
    /// <summary>
    /// Returns the full path whether or not the folder had to be created.
    /// </summary>
    internal static string CreatePublicDirectory(string DirectoryName)
    {
        string dir = null;
        if (!System.IO.Directory.Exists(CurrentPublicDataDirectory + DirectoryName))
        {

            System.IO.Directory.CreateDirectory(CurrentPublicDataDirectory + DirectoryName);
            dir = CurrentPublicDataDirectory + DirectoryName;
           
        }
        else
            dir = CurrentPublicDataDirectory + DirectoryName;
        return dir;
    }
    /// <summary>
    /// File.Copy is called without the overwrite flag, so it throws on any file name already
    /// present in destFolder.
    /// </summary>
    public static void CopyFolderRecursively( string sourceFolder, string destFolder)
    {
        if (!System.IO.Directory.Exists(destFolder))
            System.IO.Directory.CreateDirectory(destFolder);
        string[] files = System.IO.Directory.GetFiles(sourceFolder);

        foreach (string file in files)
        {
            string name = System.IO.Path.GetFileName(file);
            string dest = System.IO.Path.Combine(destFolder, name);
            System.IO.File.Copy(file, dest);
        }
        string[] folders = System.IO.Directory.GetDirectories(sourceFolder);
        foreach (string folder in folders)
        {
            string name = System.IO.Path.GetFileName(folder);
            string dest = System.IO.Path.Combine(destFolder, name);
            CopyFolderRecursively(folder, dest);
        }
    }
    /// <summary>
    /// destinationFile is relative to the public directory and may include subfolders; a missing
    /// folder is created and given access rules before the copy. Returns the public directory, not
    /// the file path. Nothing happens if the target exists or the source is missing.
    /// </summary>
    internal static string CreatePublicDataFile(string sourceFile, string destinationFile)
    {
        string dir = CurrentPublicDataDirectory;
        if (!System.IO.File.Exists(dir + destinationFile))
        {
            if (System.IO.File.Exists(sourceFile))
            {
                if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(dir + destinationFile)))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(dir + destinationFile));
                    SetDirectoryAttributes(System.IO.Path.GetDirectoryName(dir + destinationFile));
                }
                System.IO.File.Copy(sourceFile, dir + destinationFile);
                SetFileAttributes(dir + destinationFile);
            }
        }
        return dir;
    }

    internal static string CurrentUserDataDirectory
    {
        get
        {
            string res = System.IO.Path.GetFullPath(Application.LocalUserAppDataPath+@"\..\");
            if (!res.EndsWith(@"\"))
                res += @"\";
            return res;
        }
    }
    /// <summary>
    /// Unlike the public variant, it does not create subfolders, so any folder part of
    /// destinationFile must already exist under the user directory.
    /// </summary>
    internal static string CreateCurrentUserDataFile(string sourceFile, string destinationFile)
    {
        string userdir = CurrentUserDataDirectory;

        if (!System.IO.File.Exists(userdir + destinationFile))
        {
            if (System.IO.File.Exists(sourceFile))
            {
                System.IO.File.Copy(sourceFile, userdir + destinationFile);
                SetFileAttributes(userdir + destinationFile);
            }
        }
        return userdir;
        
    }

    internal static bool CanUseThisDirectoryToSaveUserProjectFile(string userDirectory)
    {
        // Null or empty paths are refused. The prefix test is a case-sensitive culture comparison,
        // so for example "C:\Program Files\Data" is rejected but a differently cased spelling is
        // not.
        if (string.IsNullOrEmpty(userDirectory)) return false;
        string forbiddenFolder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        if (userDirectory.StartsWith(forbiddenFolder)) return false;
        forbiddenFolder = Environment.GetFolderPath(Environment.SpecialFolder.System);
        if (userDirectory.StartsWith(forbiddenFolder)) return false;
        return true;
    }

}
