/*
 * Resolves map-service URL templates from a semicolon-separated file and opens them through the
 * shell. It also maintains a tab-separated site file of named locations that can be added,
 * replaced, removed, looked up by index or by nearest distance, and validated. All state is
 * static: the map-service file path and its cached list of service names, while the location file
 * path lives in the user settings and is re-read through PathToLocationFile on every access. Site
 * lines hold latitude, longitude and "name:description" separated by tabs, and ParseSiteLine is
 * the reader that every lookup, edit and validity check relies on. Failures in the browser and
 * edit paths are shown to the user in a message box instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Microsoft.Win32;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using System.Diagnostics;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Services.GeoService
{
    /// <summary>
    /// service object for accessing Google map localisation via online map using remote web service, calculating distances
    /// between to 2D points, reading and writing to location files
    /// </summary>
    public static class GeoService
    {
        /// <summary>
        /// Empty until a path is assigned; OpenInBrowser opens this path directly, so it needs to
        /// be set, or MapServices read once, before a service is opened.
        /// </summary>
        private static string _pathToMapserviceFile = "";
        /// <summary>
        /// Cached service names; null means no file was ever loaded, which is what triggers the
        /// lazy load in MapServices. Each entry is the first field of a line, or the first two
        /// fields joined by ';' when the second is not empty.
        /// </summary>
        private static IList<string> _mapServices;

        /// <summary>
        /// Opens a Googlemap in the system's standard browser using
        /// the web service object and the geo coordinates of a 2d point.
        /// </summary>
        /// <param name="aGeoPoint">Coordinates of 2d point</param>
        /// <param name="aMapServiceName">Name of map service, e.g. GoogleMap</param>
        /// <param name="aZoomFactor">Zoom factor in map</param>
        public static void OpenInBrowser( GeoPoint aGeoPoint, string aMapServiceName, int aZoomFactor)
        {
            string strUrl = "";
            string strTmp1 = "";
            string strTmp2 = "";
            string mapservice = "";
            // Appending ';' before splitting guarantees at least two parts, so s1[1] always
            // exists. For "GoogleMap" the parts are "GoogleMap" and "", giving the key
            // "GoogleMap;"; for "A;B" the key is "A;B". This matches the entries MapServices
            // builds and the first two fields of a file line.
            string searchpattern = aMapServiceName + ";";
            string[] s1 = searchpattern.Split(';');
            string searchm = s1[0] + ";" + s1[1];

            try //read in map service file and filter corresp part of URL
            {
                System.IO.StreamReader sr1GEO = System.IO.File.OpenText(_pathToMapserviceFile);
                string inputLine = sr1GEO.ReadLine();

                //parse map service file until end
                while (inputLine != null)
                {
                    //filter Mapservice
                    try
                    {
                        // A line with fewer than two fields throws on stringArray[1], and the
                        // catch ends the search, leaving mapservice empty when no earlier line
                        // matched.
                        string[] stringArray = inputLine.Split(';');
                        string m = stringArray[0] + ";" + stringArray[1];
                        if (m == searchm)
                        {
                            // The third field holds the URL template; the first matching line
                            // wins.
                            mapservice = stringArray[2];
                            break;
                        }
                    }
                    catch (Exception)
                    {
                        break;
                    }
                    inputLine = sr1GEO.ReadLine();
                }
                sr1GEO.Close();

                //replace latitude/longitude and Zoomfactor
                strTmp1 = mapservice.Replace("#lat#", aGeoPoint.Latitude.ToString(CultureInfo.InvariantCulture));
                // The placeholders #lat#, #lon# and #zoom# are replaced in turn; coordinates use
                // the invariant culture, so a latitude of 48.137 is written as "48.137" even where
                // the current culture uses a decimal comma.
                strTmp2 = strTmp1.Replace("#lon#", aGeoPoint.Longitude.ToString(CultureInfo.InvariantCulture));
                strUrl = strTmp2.Replace("#zoom#", aZoomFactor.ToString());
                FileIOhelpers.OpenWithShell(strUrl); //open webpage
            }
            catch (Exception ex)
            {
                string strError = ex.Message;
                // Any failure, from a missing file to the shell call, ends here; the exception
                // text is not shown, only the localized error message.
                MessageBoxView view = new MessageBoxView(LanguagePicker.Instance.GetValueForID("ID_MapServiceError"),
                                                         LanguagePicker.Instance.GetValueForID("ID_BrowserError"),
                                                         MessageBoxButtons.OK, MessageBoxIcon.Hand);
                view.ShowDialog();
            }
        }

        /// <summary>
        /// Gets or sets path to file containing available map services
        /// </summary>
        public static string PathToMapServiceFile
        {
            get
            {
                return _pathToMapserviceFile;
            }
            set
            {
                // The list is created if needed and then cleared, so assigning a missing file
                // leaves an empty, non-null list, and MapServices will not try its default file
                // afterwards.
                _pathToMapserviceFile = value;
                if (_mapServices == null)
                {
                    _mapServices = new List<string>();
                }
                _mapServices.Clear();
                try
                {
                    if (File.Exists(value))
                    {
                        StreamReader myFile = File.OpenText(value);
                        // This first line is read but never used, because the loop reads the next
                        // line before handling it, so the first line of the file never becomes an
                        // entry.
                        string inputLine = myFile.ReadLine();
                        while (inputLine != null)
                        {
                            try
                            {
                                inputLine = myFile.ReadLine();
                                if (inputLine != null)
                                {
                                    if (!inputLine.Equals(string.Empty))
                                    {
                                        string[] sarray = inputLine.Split(';');
                                        // Empty lines and lines whose first field is empty are
                                        // skipped.
                                        if (!sarray[0].Equals(string.Empty))
                                        {
                                            // A line without a second field throws on sarray[1];
                                            // the catch then stops reading, and the entries
                                            // gathered so far are kept.
                                            if (sarray[1].Equals(string.Empty))
                                            {
                                                _mapServices.Add(sarray[0]);
                                            }
                                            else
                                            {
                                                _mapServices.Add(sarray[0] + ";" + sarray[1]);
                                            }
                                        }
                                    }
                                }
                            }
                            catch
                            {
                                break;
                            }
                        }
                        myFile.Close();
                    }
                }
                catch
                {
                    /* unknown exception simply ignored */
                }
            }

        }

        /// <summary>
        /// Gets the map services defined in atached file.
        /// </summary>
        public static IList<string> MapServices
        {
            get
            {
                if (_mapServices == null)
                {
                    // The default file is MapServices.csv in the directory of the executing
                    // assembly, taken from its CodeBase URI; when that directory starts with the
                    // "file:\" prefix, the prefix is removed so a plain path remains.
                    string directory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
                    if (directory.StartsWith(@"file:\"))
                    {
                        directory = directory.Remove(0, @"file:\".Length);
                    }
                    directory += "\\MapServices.csv";
                    // Assigning through the property loads the list as a side effect.
                    PathToMapServiceFile = directory;
                }
                return _mapServices;
            }
        }

        /// <summary>
        /// Gets or sets the path to file containing locations for markers in map
        /// </summary>
        public static string PathToLocationFile
        {
            get
            {
                string s = SRMUserSettings.Instance.SiteDataFileFullPath;
                try
                {
                    // The path comes from the user settings on every read; if reading it throws,
                    // the empty string is returned.
                    return SRMUserSettings.Instance.SiteDataFileFullPath;
                }
                catch
                {
                    return string.Empty;
                }
            }
            
            set
            {
                // Only a file that exists and whose every line parses is stored, and the settings
                // are saved at once so the path persists.
                if (IsValidSiteFile( value ))
                {
                    SRMUserSettings.Instance.SiteDataFileFullPath = value;
                    SRMUserSettings.Instance.SaveSettings();

                    string s = PathToLocationFile;
                }
                else
                {
                    string caption = LanguagePicker.Instance.GetValueForID("ID_ErrorMessageTitle");
                    string txt = LanguagePicker.Instance.GetValueForID("ID_CorruptSiteFile");
                    // The localized text carries a "???" placeholder, which is replaced by the
                    // quoted path.
                    txt = txt.Replace("???", "'" + value + "'");
                    MessageBoxView view = new MessageBoxView(txt, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    view.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Adds given location object to location file.
        /// </summary>
        /// <param name="aLocation">Location instance</param>
        public static void AddToLocationFile(LocationGP aLocation)
        {
            // Adding and, through ModifyInLocationFile, modifying both go through
            // EditInLocationFile, so adding a location at coordinates already in the file replaces
            // that entry.
            EditInLocationFile(aLocation);
        }

        /// <summary>
        /// Searches for a line in location file with given coordinates and removes that line from file.
        /// </summary>
        /// <param name="aLocation">Location instance</param>
        public static void RemoveFromLocationFile(LocationGP aLocation, int aIndex)
        {
            try
            {
                double latitude = aLocation.Site.Latitude;
                double longitude = aLocation.Site.Longitude;
                string sLat = aLocation.Site.Latitude.ToString(CultureInfo.InvariantCulture);
                string sLon = aLocation.Site.Longitude.ToString(CultureInfo.InvariantCulture);
                string txt = string.Empty;
                if (aLocation.Name.Length > 0)
                {
                    txt = sLat + '\t' + sLon + '\t' + aLocation.Name + ":\\n" + aLocation.Description.Replace(Environment.NewLine, "\\n");
                }
                string name;
                string descr;

                GeoPoint gp;
                int idx = 0;
                List<string> contents = new List<string>();
                // Only the line at zero-based aIndex is examined; every other line is copied
                // unchanged.
                string[] lines = System.IO.File.ReadAllLines(PathToLocationFile);
                foreach (string siteLine in lines)
                {
                    if (idx == aIndex)
                    {
                        if (ParseSiteLine(siteLine, out gp, out name, out descr))
                        {
                            // The line at aIndex is written back only when it parses and neither
                            // coordinate equals the location's; otherwise it is dropped.
                            // Coordinates are compared as exact doubles.
                            if (gp.Latitude != latitude && gp.Longitude != longitude)
                            {
                                contents.Add(siteLine);
                            }
                        }
                    }
                    else
                    {
                        contents.Add(siteLine);
                    }
                    ++idx;
                }
                if (System.IO.File.Exists(PathToLocationFile))
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Tries the delete for about five seconds, waiting 100 ms between tries; a file
                    // still held open elsewhere then makes the write below fail into the catch.
                    int tries = 0;
                    while (!TryDeleteFile(PathToLocationFile) && ++tries < 50)
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                }
                // The default cursor is restored before writing, also when the file did not exist.
                Cursor.Current = Cursors.Default;
                // The file is rewritten as UTF-16 (Encoding.Unicode), the same encoding
                // EditInLocationFile uses.
                using (System.IO.StreamWriter outputStream = new StreamWriter(PathToLocationFile, false, Encoding.Unicode))
                {
                    foreach (string s in contents)
                    {
                        outputStream.WriteLine(s);
                    }
                    outputStream.Close();
                }
            }
            catch
            {
                MessageBoxView view = new MessageBoxView( LanguagePicker.Instance.GetValueForID("ID_RemoveLocationFromFileFailed"), 
                                                         LanguagePicker.Instance.GetValueForID("ID_ErrorMessageTitle"),
                                                         MessageBoxButtons.OK, MessageBoxIcon.Hand);
                view.ShowDialog();
            }
        }

        /// <summary>
        /// Searches for a line in location file with given coordinates and replaces that line, or adds
        /// location name and description to location file, if coordinates have not been found.
        /// </summary>
        /// <param name="aLocation">Location details</param>
        public static bool EditInLocationFile( LocationGP aLocation )
        {
            bool found = false;
            try
            {
                double latitue = aLocation.Site.Latitude;
                double longitude = aLocation.Site.Longitude;
                string sLat = aLocation.Site.Latitude.ToString(CultureInfo.InvariantCulture);
                string sLon = aLocation.Site.Longitude.ToString(CultureInfo.InvariantCulture);
                string txt = string.Empty;
                // Without a name, no replacement text is built, so every line at these coordinates
                // is dropped and nothing is added.
                if (aLocation.Name.Length > 0)
                {
                    // A location at 48.1, 11.5 named "Roof" with description "North" becomes
                    // "48.1", tab, "11.5", tab, "Roof:\nNorth", where \n is two literal
                    // characters; line breaks inside the description are stored the same way,
                    // keeping the entry on one line.
                    txt = sLat + '\t' + sLon + '\t' + aLocation.Name + ":\\n" + aLocation.Description.Replace(Environment.NewLine, "\\n");
                }
                string name;
                string descr;

                GeoPoint gp;
                List<string> contents = new List<string>();
                string[] lines = System.IO.File.ReadAllLines(PathToLocationFile);
                foreach (string siteLine in lines)
                {
                    // A line is kept when it does not parse (a blank line, say) or when either
                    // coordinate differs.
                    if (!ParseSiteLine(siteLine, out gp, out name, out descr) || gp.Latitude != latitue || gp.Longitude != longitude)
                    {
                        contents.Add(siteLine);
                        continue;
                    }
                    // Each matching line is replaced by the new text, so duplicates at the same
                    // coordinates all become copies of it; found records that at least one
                    // replacement happened.
                    if (txt.Length > 0)
                    {
                        found = true;
                        contents.Add(txt);
                    }
                }
                // With no match, the entry is appended and false is returned, so the result tells
                // replace (true) from append (false).
                if (!found && txt.Length > 0)
                {
                    contents.Add(txt);
                }
                // The delete is not retried here; a locked file makes it throw into the catch,
                // leaving the file unchanged.
                System.IO.File.Delete(PathToLocationFile);
                using (System.IO.StreamWriter outputStream = new StreamWriter(PathToLocationFile, false, Encoding.Unicode))
                {
                    foreach (string s in contents)
                    {
                        outputStream.WriteLine(s);
                    }
                    outputStream.Close();
                }

            }
            catch
            {
                MessageBoxView view = new MessageBoxView(LanguagePicker.Instance.GetValueForID("ID_RemoveLocationFromFileFailed"),
                                                         LanguagePicker.Instance.GetValueForID("ID_ErrorMessageTitle"),
                                                         MessageBoxButtons.OK, MessageBoxIcon.Hand);
                view.ShowDialog();
            }
            // After a failure during the write, true can still be returned if a replacement had
            // already been made in memory.
            return found;
        }

        /// <summary>
        /// Replaces a location entry in location file with new entry.
        /// </summary>
        /// <param name="aLocation">New entry</param>
        public static void ModifyInLocationFile(LocationGP aLocation)
        {
            AddToLocationFile(aLocation);
        }

        /// <summary>
        /// Gets a location at given geo coordinates from location file.
        /// </summary>
        /// <param name="aGeoPoint">Coordinates</param>
        /// <returns>Location at the given coordinates or null</returns>
        public static LocationGP GetLocationAt(GeoPoint aGeoPoint, int aIndex)
        {
            bool found = false;
            string name = string.Empty;
            string descr = string.Empty;
            double de = aGeoPoint.Latitude;
            double dn = aGeoPoint.Longitude;
            GeoPoint gp;
            StreamReader myFile = null;
            int idx = 0;
            try
            {
                myFile = File.OpenText(PathToLocationFile);
                string inputLine = myFile.ReadLine();
                while (inputLine != null)
                {
                    // Only the line at zero-based aIndex is checked, and it must parse and match
                    // both coordinates exactly; reading continues past it but cannot change the
                    // result.
                    if (idx == aIndex)
                    {
                        if (ParseSiteLine(inputLine, out gp, out name, out descr))
                        {
                            if (gp.Latitude == de && gp.Longitude == dn)
                            {
                                found = true;
                                break;
                            }
                        }
                    }
                    ++idx;
                    inputLine = myFile.ReadLine();
                }
                myFile.Close();
            }
            catch( Exception )
            {
                // Read errors are swallowed and give null, the same result as no match.
                if (myFile != null)
                {
                    myFile.Close();
                }
            }

            if (found)
            {
                // The returned location uses the given point, with name and description taken from
                // the file line.
                return new LocationGP(aGeoPoint, name, descr);
            }
            return null;
        }

        /// <summary>
        /// Gets closest location from location file next to given geo posotion.
        /// </summary>
        /// <param name="aGeoPoint">Geo position</param>
        /// <param name="aMaxDistance">Maximum distance to given geo position</param>
        /// <returns>Location or null if no location within max. distance from given geo position</returns>
        public static LocationGP GetLocationNextTo(GeoPoint aGeoPoint, double aMaxDistance)
        {
            // Sentinel distance meaning "nothing found"; it only yields a result if aMaxDistance
            // is at least this large.
            double minDist = 9.99999999E+06;
            double longit = 0.0;
            double latit = 0.0;
            string name = string.Empty;
            string descr = string.Empty;
            string line = string.Empty;
            double dist = 0.0;
            GeoPoint gp;
            string siteName;
            string siteDescr;
            StreamReader myFile = null;
            try
            {
                myFile = File.OpenText(PathToLocationFile);
                string inputLine = myFile.ReadLine();
                while (inputLine != null)
                {
                    if (ParseSiteLine(inputLine, out gp, out siteName, out siteDescr))
                    {
                        dist = TrackingHelper.CalculateDistance(aGeoPoint, gp);
                        // Using <= means that among equally near sites the last one in the file
                        // wins. For sites at distances 5 and 3 with aMaxDistance 4, the second is
                        // kept and returned, since 3 <= 4.
                        if (dist <= minDist)
                        {
                            minDist = dist;
                            longit = gp.Longitude;
                            latit = gp.Latitude;
                            name = siteName;
                            descr = siteDescr;
                        }
                    }
                    else
                    {
                        // Any line that does not parse, a blank one included, resets the minimum
                        // to the sentinel and ends the scan, so such a file yields null unless
                        // aMaxDistance reaches the sentinel.
                        minDist = 9.99999999E+06;
                        if (myFile != null)
                        {
                            myFile.Close();
                        }
                        break;
                    }
                    inputLine = myFile.ReadLine();
                }
                myFile.Close();
            }
            catch (Exception)
            {
                // A read error keeps whatever nearest site was found before the failing line.
                if (myFile != null)
                {
                    myFile.Close();
                }
            }
            if( minDist <= aMaxDistance )
            {
                return new LocationGP(new GeoPoint(latit, longit), name, descr);
            }
            return null;
        }

        /// <summary>
        /// Checks, whether given file contains data, that can be loaded as
        /// location data into a map (i.e. file content is valid).
        /// </summary>
        /// <returns>Yes, if file content is valid</returns>
        public static bool IsValidSiteFile(string aFileName)
        {
            bool isValid = true;
            // A missing file is invalid; an existing empty file is valid, because the loop never
            // runs.
            if( !File.Exists( aFileName ))
            {
                return false;
            }
            GeoPoint gp;
            string name;
            string descr;
            // Errors opening or reading an existing file are not caught here and reach the caller.
            StreamReader myFile = File.OpenText(aFileName);
            string inputLine = myFile.ReadLine();
            while (inputLine != null)
            {
                // A single unparsable line, a blank one included, makes the whole file invalid.
                if (!ParseSiteLine(inputLine, out gp, out name, out descr))
                {
                    isValid = false;
                    myFile.Close();
                    break;
                }
                inputLine = myFile.ReadLine();
            }
            myFile.Close();
            return isValid;
        }

        /// <summary>
        /// Parse a line from site file.
        /// </summary>
        /// <param name="aSiteLine">Line from site file</param>
        /// <param name="aGeoPoint">Longitude and latitude of site</param>
        /// <param name="aSiteName">Name of site</param>
        /// <param name="aSiteDescription">Description of site</param>
        /// <returns>False, if parse error occurred</returns>
        public static bool ParseSiteLine(string aSiteLine, out GeoPoint aGeoPoint, out string aSiteName, out string aSiteDescription)
        {
            // Outputs are set to defaults first, since out parameters must be assigned even on a
            // false return.
            aGeoPoint = null;
            aSiteName = string.Empty;
            aSiteDescription = string.Empty;
            try
            {
                // At most three fields are taken, so tabs inside the name or description stay in
                // the third field; a line with fewer than two tabs is rejected.
                string[] fields = aSiteLine.Split(new char[] { '\t' }, 3);
                if (fields.Length != 3)
                {
                    return false;
                }
                // With the invariant culture, coordinates must use a decimal point; text that is
                // not a number throws into the catch and yields false.
                double latit = double.Parse(fields[0], CultureInfo.InvariantCulture);
                double longit = double.Parse(fields[1], CultureInfo.InvariantCulture);
                aGeoPoint = new GeoPoint(latit, longit);
                // Only the first ':' separates name from description, so later colons stay in the
                // description. For "Roof:\nNorth" with a literal backslash-n, the name is "Roof"
                // and the description "\nNorth", keeping the leading escape written by
                // EditInLocationFile. Without a colon, the name becomes "?" and the whole field
                // becomes the description.
                string[] d = fields[2].Split(new char[] { ':' }, 2);
                if (d.Length == 2)
                {
                    aSiteName = d[0];
                    aSiteDescription = d[1];
                }
                else
                {
                    aSiteName = "?";
                    aSiteDescription = d[0];
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false instead of throwing when the file is in use or access is denied, which
        /// lets RemoveFromLocationFile retry; other exceptions, such as one for an invalid path,
        /// still propagate. Deleting a file that does not exist succeeds and returns true.
        /// </summary>
        public static bool TryDeleteFile(string path)
        {
            try
            {
                File.Delete(path);
                return true;
            }
            catch (IOException)
            {
                // handle a sharing violation
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                // handle a security error
                return false;
            }
        }

    }
}
