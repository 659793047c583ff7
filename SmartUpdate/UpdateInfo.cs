/*
 * Loads one update entry from the DtxUpdates.ini file in an Installs folder and reports whether it
 * is usable. The constructor first resolves the Installs directory through a native profile
 * lookup, then GetSectionInfo reads each key of the named section and hands it to a small Parse
 * method. Each Parse method stores its value and, on bad input, clears isValid and overwrites
 * errorMessage. Static helpers read other paths and the file's summary keys for callers that have
 * no instance yet.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Globalization;

namespace SmartUpdate
{
    public class UpdateInfo
    { 
        
        //INI
        // P/Invoke prototypes for the INI manipulation function that are found in kernel32.dll
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int GetPrivateProfileString
        (
            string Section,		// section name
            string Key,		    // entry name
            string Default,		// default string
            byte[] ReturnedString,	// destination buffer
            int Size,		// size of destination buffer
            string File		    // initialization file name
        );

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int WritePrivateProfileString
        (
            string Section,   // pointer to section name
            string Key,         // pointer to key name
            string Value,       // pointer to string to add
            string File         // pointer to initialization filename
        );

        /// <summary>
        /// Reads a key from a named profile group through a native library rather than from a file
        /// path; it fills a StringBuilder up to nSize characters.
        /// </summary>
        [DllImport("Dtx32", CharSet = CharSet.Ansi)]
        private static extern int DTX_GetPrivateProfileString(string lpSection, string lpValueName, 
											string lpDefault, StringBuilder lpReturnedString, 
											int nSize, string lpGroupName);

        /// <summary>
        /// Leaves every field at its default, so IsValid is false and no path or section is loaded.
        /// </summary>
        public UpdateInfo()
        {
        }

        /// <summary>
        /// The order matters: updatePath must hold the Installs directory before GetSectionInfo,
        /// which appends the section's relative folder to it.
        /// </summary>
        public UpdateInfo(string section)
        {
            //locate the Installs directory
            if (!GetDtxUpdatesPath(ref updatePath))
            {
                isValid = false;
                errorMessage = "Can't find Installs directory";
                return;
            }
            isValid = GetSectionInfo(section);
        }

        /// <summary>
        /// Parsing goes on after a failed key, so every key is checked and errorMessage ends up
        /// holding the message of the last failure.
        /// </summary>
        private bool GetSectionInfo(string section)
        {
            string str;
            bool isSuccess = true;

            //check if we can open the file
            FileInfo fi = new FileInfo(updatePath + "DtxUpdates.ini");
            // The file name is appended directly, so updatePath must already end with a separator,
            // as GetDtxUpdatesPath ensures.
            if (!fi.Exists)
            {
                isValid = false;
                errorMessage = "Can't find Installs file";      
                return false;
            }

            this.Section = section;

            //description
            description = GetIniString(Section, "description", "", fi.FullName);
            //update path relative to sec path
            str = GetIniString(Section, "updatepath", "", fi.FullName);
            
            //path and description are required values
            if ((str == "") || (description == ""))
                isSuccess = false;
            // Example: an Installs path of "C:\Data\Installs\" and an updatepath of "Upd1" give
            // "C:\Data\Installs\Upd1\". An empty updatepath leaves the Installs folder plus an
            // extra backslash.
            updatePath = updatePath + str + "\\";
            
            //parse version
            str = GetIniString(Section, "version", "", fi.FullName);
            if (!ParseVersion(str))
                isSuccess = false;

            //other flags
            str = GetIniString(Section, "baseversion", "", fi.FullName);
            if (!ParseBaseVersion(str))
                isSuccess = false;
            
            str = GetIniString(Section, "required", "", fi.FullName);
            if (!ParseRequired(str))
                isSuccess = false;

            str = GetIniString(Section, "installed", "", fi.FullName);
            if (!ParseInstalled(str))
                isSuccess = false;

            //exe
            str = GetIniString(Section, "exe", "", fi.FullName);
            if (!this.ParseExe(str))
                isSuccess = false;

            //date
            str = GetIniString(Section, "downloaded", "", fi.FullName);
            if (!ParseDownLoadedDate(str))
                isSuccess = false;

            //last prompted (optional)
            str = GetIniString(Section, "lastprompted", "", fi.FullName);
            if (str != "")
            {
                // Like the downloaded date, a value that doesn't match "MM/dd/yyyy" marks the
                // section invalid.
                try
                {
                    // The en-US culture makes the "/" in the format match a literal slash,
                    // whatever the machine's own date separator is.
                    lastPrompted = System.DateTime.ParseExact(str, "MM/dd/yyyy",
                        new CultureInfo("en-US", true));
                }
                catch (Exception)
                {
                    isValid = false;
                    errorMessage = "Invalid last prompted date";
                    isSuccess = false;
                }
            }


            return isSuccess;
        }

        /// <summary>
        /// GetPrivateProfileString returns the number of bytes copied, not counting the terminator,
        /// so only that many bytes are decoded. Values longer than 299 characters come back cut
        /// off, and a missing key yields Default.
        /// </summary>
        public static string GetIniString(string Section, string Key, string Default, string IniFilename)
        {
            const int SIZE = 300;

            // This will hold how many characters were copied in the
            // call to GetPrivateProfileString()
            int CharCount;

            // ReturnedString will hold the string that was read from the file
            byte[] ReturnedString = new byte[SIZE];
            CharCount = GetPrivateProfileString(Section, Key, Default, ReturnedString, SIZE, IniFilename);
            // The bytes are decoded as Windows-1252 because the ANSI entry point returns
            // single-byte text.
            return Encoding.GetEncoding(1252).GetString(ReturnedString, 0, CharCount).TrimEnd('\0');
        }
        private bool ParseVersion(string str)
        {
            // VersionInfo does the parsing; only its bIsValid flag is checked here.
            version = new VersionInfo(str);
            if (!version.bIsValid)
            {
                errorMessage = "Invalid version";
                isValid = false;
                return false;
            }
            return true;
        }

        private bool ParseRequired(string str)
        {
            // Only the exact, case-sensitive text "true" sets the flag. Any other non-empty text,
            // such as "True" or "no", gives false and still counts as valid. An empty value is
            // rejected.
            isRequired = str == "true";
            if (str == "")
            {
                isValid = false;
                errorMessage = "Invalid required flag";
                return false;
            }
            return true;
        }

        private bool ParseExe(string str)
        {

            // The check is a case-sensitive substring test, so "setup.EXE" fails while "a.exe.bak"
            // passes.
            if (!str.Contains(".exe"))
            {
                isValid = false;
                errorMessage = "Invalid executable name";
                return false;
            }
            exe = str;
            return true;
        }

        private bool ParseBaseVersion(string str)
        {
            // Follows the same rule as ParseRequired: only "true" is true, and an empty value is
            // invalid.
            isBaseVersion = str == "true";
            if (str == "")
            {
                isValid = false;
                errorMessage = "Invalid Base Version flag";
                return false;
            }
            return true;
        }

        private bool ParseInstalled(string str)
        {
            // Follows the same rule as ParseRequired: only "true" is true, and an empty value is
            // invalid.
            isInstalled = str == "true";
            if (str == "")
            {
                isValid = false;
                errorMessage = "Invalid Installed flag";
                return false;
            }
            return true;

        }

        private bool ParseDownLoadedDate(string str)
        {
            try
            {
                // The format takes hyphens with one- or two-digit month and day, unlike the
                // slashed two-digit "lastprompted" format. An empty value throws, so this key is
                // in effect required.
                date = System.DateTime.ParseExact(str, "M-d-yyyy", 
                    new CultureInfo("en-US", true));
            }
            catch (Exception)
            {
                isValid = false;
                errorMessage = "Invalid installed date";
                return false;
            }
            return true;
        }

        /// <summary>
        /// The method returns true even when Path is empty. In that case installsPath becomes the
        /// relative folder "Installs\".
        /// </summary>
        public static bool GetDtxUpdatesPath(ref String installsPath)
        {
            bool success = true;
            try
            {
                const int nChars = 255;
                StringBuilder strBuf = new StringBuilder(nChars);
                DTX_GetPrivateProfileString("General", "Path", "", strBuf, nChars, "DENTRIX");
                // installsPath is assigned before the directory is created, so the caller gets the
                // path even when creation then throws and the method returns false.
                installsPath = strBuf.ToString() + "Installs\\";

                //if the directory doesn't exist - create it
                if (!Directory.Exists(installsPath))
                {
                    Directory.CreateDirectory(installsPath);
                }
            }
            catch (Exception)
            {
                // Any exception is turned into false, whether it comes from the native call or
                // from directory creation.
                success = false;

            }
            return success;
        }

        public static bool GetDtxExePath(ref String exePath)
        {
            bool success = true;
            try
            {
                const int nChars = 255;
                StringBuilder strBuf = new StringBuilder(nChars);
                DTX_GetPrivateProfileString("General", "EXEPATH", "", strBuf, nChars, "DENTRIX");
                // Unlike GetDtxUpdatesPath, nothing is appended here and no directory is checked
                // or created.
                exePath = strBuf.ToString();
            }
            catch (Exception)
            {
                success = false;

            }
            return success;
        }

        public static bool GetDatabasePath(ref String dataPath)
        {
            try
            {
                const int nChars = 255;
                StringBuilder strBuf = new StringBuilder(nChars);
                // Reads the same key as GetDtxUpdatesPath but returns it without the "Installs\"
                // suffix.
                DTX_GetPrivateProfileString("General", "Path", "", strBuf, nChars, "DENTRIX");
                dataPath = strBuf.ToString();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }




        //check if we need to update
        public static bool GetNewestVersionAndNumberOfSections(ref string nversion, 
											ref string installsPath, ref int sections)
        {

            //check if we can open the file
            FileInfo fi = new FileInfo(installsPath + "DtxUpdates.ini");
            // nversion carries either the newest version or an error message, so callers must
            // check the return value before using it.
            if (!fi.Exists)
            {
                nversion = "Can't find Installs file";
                return false;
            }
            try
            {
                nversion = GetIniString("BRIVINOUpdates", "newestversion", "", fi.FullName);
                // An empty or non-numeric "sections" value makes int.Parse throw. Its message is
                // then passed back through nversion.
                sections = int.Parse(GetIniString("BRIVINOUpdates", "sections", "", fi.FullName));
            }
            catch (Exception ex)
            {
                nversion = ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// The properties wrap fields that are also public, so code can set the fields directly and
        /// skip these accessors.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return errorMessage;
            }
            set
            {
                errorMessage = value;
            }
        }

        public string Section
        {
            get
            {
                return section;
            }
            set
            {
                section = value;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        public string Exe
        {
            get
            {
                return exe;
            }
            set
            {
                exe = value;
            }
        }

        public string UpdatePath
        {
            get
            {
                return updatePath;
            }
            set
            {
                updatePath = value;
            }
        }

        /// <summary>
        /// IsValid has no setter; it changes only through the constructor and the Parse methods.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return isValid;
            }
        }

        public bool IsRequired
        {
            get
            {
                return isRequired;
            }
            set
            {
                isRequired = value;
            }
        }

        public bool IsBaseVersion
        {
            get
            {
                return isBaseVersion;
            }
            set
            {
                isBaseVersion = value;
            }
        }

        public bool IsInstalled
        {
            get
            {
                return isInstalled;
            }
            set
            {
                isInstalled = value;
            }
        }

        public DateTime Date
        {
            get
            {
                return date;
            }
            set
            {
                date = value;
            }
        }


        //members
        public VersionInfo version;
        public string description;
        public string exe;
        /// <summary>
        /// Holds the Installs directory after the constructor's first step, and the section's own
        /// folder after GetSectionInfo.
        /// </summary>
        public string updatePath;
        public bool isRequired;
        public bool isBaseVersion;
        public bool isInstalled;
        public DateTime date;
        public string section;
        public bool isValid;
        public string errorMessage;
        /// <summary>
        /// Stays at default(DateTime) when the section has no "lastprompted" key; no property
        /// exposes it.
        /// </summary>
        public System.DateTime lastPrompted;
    }
}
