/*
 * Sets up per-machine and per-user application data folders and copies data files into them
 * without overwriting. The two folder properties strip the last segment from the WinForms data
 * paths and end in a backslash, so callers append relative names directly. The copy helpers copy a
 * source file only when the target is absent, then pass it to SetFileAttributes. SetFileAttributes
 * grants FullControl on Windows major version 6 and later.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

/// <summary>
/// Odpowiada za tworzenie i odczyt danych w Application Data.
/// </summary>
class ApplicationDataAndAccesInSystem
{
	
	internal static void SetFileAttributes(string plik)
	{
		if (!File.Exists(plik))
		{
			return;
		}

		Version wersja_Windows = Environment.OSVersion.Version;
		if (wersja_Windows.Major < 6)
		{
			return;
		}

		FileSecurity sec = File.GetAccessControl(plik);
		// Only inherited rules are read (includeExplicit false), with identities as NTAccount
		// names; each such identity then gets an explicit FullControl Allow rule.
		AuthorizationRuleCollection authCol = sec.GetAccessRules(false, true, Type.GetType("System.Security.Principal.NTAccount"));
		foreach (AuthorizationRule rule in authCol)
		{
			string identity = rule.IdentityReference.Value.ToString();
			sec.AddAccessRule(new FileSystemAccessRule(identity, FileSystemRights.FullControl, AccessControlType.Allow));
		}
		// Rules added to the in-memory security object take effect only when it is written back
		// here.
		File.SetAccessControl(plik, sec);
	}
	/// <summary>
	/// Same steps as SetFileAttributes, using DirectorySecurity for a folder.
	/// </summary>
	internal static void SetDirectoryAttributes(string directory)
	{
		if (!Directory.Exists(directory))
		{
			return;
		}

		Version wersja_Windows = Environment.OSVersion.Version;
		if (wersja_Windows.Major < 6)
		{
			return;
		}

		DirectorySecurity sec = Directory.GetAccessControl(directory);
		AuthorizationRuleCollection authCol = sec.GetAccessRules(false, true, Type.GetType("System.Security.Principal.NTAccount"));
		foreach (AuthorizationRule rule in authCol)
		{
			string identity = rule.IdentityReference.Value.ToString();
			sec.AddAccessRule(new FileSystemAccessRule(identity, FileSystemRights.FullControl, AccessControlType.Allow));
		}
		Directory.SetAccessControl(directory, sec);
	}
	
	internal static string CurrentPublicDataDirectory
	{
		get
		{
			// GetFullPath resolves the "..", so the last segment of CommonAppDataPath is dropped.
			string public_path = Path.GetFullPath(Application.CommonAppDataPath + @"\..\");
			if (!public_path.EndsWith(@"\")) public_path += @"\";
			return public_path;
		}
	}
	/// <summary>
	/// Returns the full path whether the folder was just created or already existed.
	/// </summary>
	internal static string CreatePublicDirectory(string DirectoryName)
	{
		string path = null;

		if (!Directory.Exists(CurrentPublicDataDirectory + DirectoryName))
		{
			Directory.CreateDirectory(CurrentPublicDataDirectory + DirectoryName);
			path = CurrentPublicDataDirectory + DirectoryName;
		}
		else
		{
			path = CurrentPublicDataDirectory + DirectoryName;
		}

		return path;
	}
	/// <summary>
	/// Copies depth-first; File.Copy is called without overwrite, so it throws if a destination
	/// file already exists.
	/// </summary>
	public static void CopyFolderRecursively(string sourceFolder, string destFolder)
	{
		if (!Directory.Exists(destFolder))
			Directory.CreateDirectory(destFolder);
		string[] files = Directory.GetFiles(sourceFolder);
		foreach (string file in files)
		{
			string name = Path.GetFileName(file);
			string dest = Path.Combine(destFolder, name);
			File.Copy(file, dest);
		}
		string[] folders = Directory.GetDirectories(sourceFolder);
		foreach (string folder in folders)
		{
			string name = Path.GetFileName(folder);
			string dest = Path.Combine(destFolder, name);
			CopyFolderRecursively(folder, dest);
		}
	}
	/// <summary>
	/// destinationFile is a path relative to the public folder; the return value is that folder,
	/// not the file path.
	/// </summary>
	internal static string CreatePublicDataFile(string sourceFile, string destinationFile)
	{
		string public_dir_path = CurrentPublicDataDirectory;

		// An existing target is left untouched, and a missing source leaves nothing copied, with
		// no error.
		if (!File.Exists(public_dir_path + destinationFile))
		{
			if (File.Exists(sourceFile))
			{
				if (!Directory.Exists(Path.GetDirectoryName(public_dir_path + destinationFile)))
				{
					Directory.CreateDirectory(Path.GetDirectoryName(public_dir_path + destinationFile));
					SetFileAttributes(Path.GetDirectoryName(public_dir_path + destinationFile));
				}
				File.Copy(sourceFile, public_dir_path + destinationFile);
				SetFileAttributes(public_dir_path + destinationFile);
			}
		}
		return public_dir_path;
	}

	
	internal static string CurrentUserDataDirectory
	{
		get
		{
			// Same "..\" step as the public folder, applied to LocalUserAppDataPath.
			string user_path = Path.GetFullPath(Application.LocalUserAppDataPath + @"\..\");
			if (!user_path.EndsWith(@"\")) user_path += @"\";
			return user_path;
		}
	}
	internal static string CreateCurrentUserDataFile(string sourceFile, string destinationFile)
	{
		string user_dir_path = CurrentUserDataDirectory;

		if (!File.Exists(user_dir_path + destinationFile))
		{
			if (File.Exists(sourceFile))
			{
				// No parent folder is created here, so any subfolder in destinationFile must
				// already exist.
				File.Copy(sourceFile, user_dir_path + destinationFile);
				SetFileAttributes(user_dir_path + destinationFile);
			}
		}
		return user_dir_path;
	}

	/// <summary>
	/// Returns false for null or empty input, or a path under Program Files or the system folder.
	/// </summary>
	internal static bool CanUseThisDirectoryToSaveUserProjectFile(string userDirectory)
	{
		#region Sprawdzam wstepne
		if (String.IsNullOrEmpty(userDirectory))
		{
			return false;
		}
		#endregion
		#region Sprawdzam czy katalog jest Program files
		//Katalog Program files.
		string prog_files = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

		//Czy to to samo, co wejsciowy:
		if (userDirectory.StartsWith(prog_files))
		{
			return false;
		}
		#endregion
		#region Sprawdzam czy katalog jest katalogiem systemowym
		//Sprawdzam, czy katalog to katalog systemowy?
		prog_files = Environment.GetFolderPath(Environment.SpecialFolder.System);
		if (userDirectory.StartsWith(prog_files))
		{
			return false;
		}
		#endregion
		return true;
	}
}
