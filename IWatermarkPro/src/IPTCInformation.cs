/*
 * Builds a list of 39 metadata field entries from localized titles and stored user settings, and
 * writes an edited value for one field back into its setting. Constructing
 * IPTCImportExportInformationContainer fills its list at once, with titles from
 * frmIWaterMarkPro.gResx and values from Properties.Settings.Default. Callers read or replace that
 * list through IPTCxmlImpExpInfo. They send edits by list position to
 * UpdateSettingsIPTCGridCellValue, which picks the setting with a switch and may save. The list
 * order and the switch cases form one contract shared by both methods, while
 * IPTCXMLImportExportInformation holds one field's data and GetAttributeValue is a separate
 * reflection helper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Threading;
using System.Xml.Serialization;

namespace IWatermarkPro
{
    /// <summary>
    /// Holds the fixed list of metadata fields shown for editing and writes edited values back to
    /// user settings.
    /// </summary>
    [Serializable]
    public class IPTCImportExportInformationContainer
    {
        /// <summary>
        /// Created empty in the constructor and filled there. IPTCxmlImpExpInfo hands out this same
        /// list, and its setter can swap in another one.
        /// </summary>
        private List<IPTCXMLImportExportInformation> _ipctxmlImpExpInformation;
        /// <summary>
        /// Starts as null, since the constructor fills only _ipctxmlImpExpInformation. It is a
        /// separate list from the one IPTCxmlImpExpInfo returns.
        /// </summary>
        public List<IPTCXMLImportExportInformation> _ipctUpdatedxmlImpExpInformation;

        /// <summary>
        /// Each call builds a fresh list, so two containers share entries only if one is handed the
        /// other's list through IPTCxmlImpExpInfo.
        /// </summary>
        public IPTCImportExportInformationContainer()
        {
            // The list must exist before InitilizeIPCInformation runs, since every Add there goes
            // to this field. Without this line the first Add would throw NullReferenceException.
            _ipctxmlImpExpInformation = new List<IPTCXMLImportExportInformation>();
            // Runs during construction, so every new container, including one a serializer makes
            // through this constructor, starts with all 39 entries filled from the current
            // settings.
            InitilizeIPCInformation();
        }

        /// <summary>
        /// The getter returns the list itself, not a copy, so changes to its entries are seen by
        /// every holder of this container.
        /// </summary>
        public List<IPTCXMLImportExportInformation> IPTCxmlImpExpInfo
        {
            get { return _ipctxmlImpExpInformation; }
            // Any list may be assigned, including null or one with other entries. Nothing here
            // checks that it still has 39 entries in the order that the row cases of
            // UpdateSettingsIPTCGridCellValue expect.
            set { _ipctxmlImpExpInformation = value; }
        }

        /// <summary>
        /// Titles are looked up in the thread's current culture and values are read from settings
        /// only here. A later culture change or settings edit does not reach entries already built.
        /// frmIWaterMarkPro.gResx must be set before any container is created.
        /// ResourceManager.GetString returns null for a missing key, which leaves that entry's
        /// title null.
        /// </summary>
        private void InitilizeIPCInformation()
        {
            // IDs start at 1 and rise by one per Add, so the 39 entries carry IDs 1 to 39 and each
            // ID is its list index plus one.
            int IPTCListID=1;
            // Each entry combines three separate names: the resource key for its title, the core
            // key and the setting it reads. Here they are "title", "ObjectName" and
            // IPTCField_ObjectName, so renaming one does not rename the others. The mapping "2:05"
            // names IIM record 2, dataset 5.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                id: IPTCListID,
                                        IPTCEnabled: false,
                                        IPTCMapping: "2:05",
                                 IPTCMAXChars: 64,
                                      IPTCTitle: frmIWaterMarkPro.gResx.GetString("title", Thread.CurrentThread.CurrentCulture),
                                   IPTCCoreKey:"ObjectName",
                                    IPTCValue:  Properties.Settings.Default.IPTCField_ObjectName
                                ));
            // IPTCListID goes from 1 to 2 here, so the Keywords entry below gets ID 2 and is
            // written back by case 1.
            IPTCListID++;
            // Keywords is held as one string of up to 1000 characters in one setting. Nothing here
            // splits it into separate words.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                               id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "2:25",
                                IPTCMAXChars: 1000,
                                IPTCTitle: frmIWaterMarkPro.gResx.GetString("Keywords", Thread.CurrentThread.CurrentCulture),
                                IPTCCoreKey: "Keywords",
                                IPTCValue: Properties.Settings.Default.IPTCField_Keywords
                            ));
            IPTCListID++;
            // DateCreated is kept as text with a limit of 16. Nothing here parses or checks it as
            // a date, so any string read from the setting is used as it is.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "2:55",
                                 IPTCMAXChars: 16,
                                 IPTCTitle: frmIWaterMarkPro.gResx.GetString("DateCreated1", Thread.CurrentThread.CurrentCulture),
                                 IPTCCoreKey: "DateCreated",
                                 IPTCValue: Properties.Settings.Default.IPTCField_DateCreated
                            ));
            IPTCListID++;
            // The title key "CreatoAuthor" differs from the core key "Byline". A change to the
            // resource file must keep this exact key, or GetString returns null for the title.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                    id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "2:80",
                                IPTCMAXChars: 64,
                                IPTCTitle: frmIWaterMarkPro.gResx.GetString("CreatoAuthor", Thread.CurrentThread.CurrentCulture),
                                IPTCCoreKey: "Byline",
                                 IPTCValue: Properties.Settings.Default.IPTCField_Byline
                            ));
            IPTCListID++;
            // BylineTitle has a limit of 1000, while Byline above has 64. Each limit is set per
            // entry here, and nothing derives one from another.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                    id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "2:85",
                                IPTCMAXChars: 1000,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("BylineTitleAuthorPosition", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "BylineTitle",
                              IPTCValue: Properties.Settings.Default.IPTCField_BylineTitle
                            ));
            IPTCListID++;
            // City is the first entry built with IPTCEnabled true, and the five entries that start
            // enabled are IDs 6, 7, 8, 11 and 13. The flag comes from this constant, not from a
            // setting, so every new container starts again with these five enabled.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                               id: IPTCListID,
                                IPTCEnabled: true,
                                IPTCMapping: "2:90",
                                IPTCMAXChars: 32,
                                IPTCTitle: frmIWaterMarkPro.gResx.GetString("City1", Thread.CurrentThread.CurrentCulture),
                                IPTCCoreKey: "City",
                                IPTCValue: Properties.Settings.Default.IPTCField_City
                            ));
            IPTCListID++;
            // The core key contains a slash, "Province/State", while the setting name uses
            // underscores, IPTCField_Province_State. Code that looks up entries by core key must
            // use the text with the slash.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                               id: IPTCListID,
                                IPTCEnabled: true,
                                IPTCMapping: "2:95",
                                IPTCMAXChars: 32,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("ProvinceState", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "Province/State",
                               IPTCValue: Properties.Settings.Default.IPTCField_Province_State
                            ));
            IPTCListID++;
            // The mapping "2:101" has three digits after the colon while earlier ones have two, so
            // these strings do not sort by number. As text, "2:55" comes after "2:101".
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                              id: IPTCListID,
                                IPTCEnabled: true,
                                IPTCMapping: "2:101",
                                IPTCMAXChars: 64,
                                IPTCTitle: frmIWaterMarkPro.gResx.GetString("Country", Thread.CurrentThread.CurrentCulture),
                                IPTCCoreKey: "CountryPrimaryLocationName",
                                IPTCValue: Properties.Settings.Default.IPTCField_Country_PrimaryLocationName
                            ));
            IPTCListID++;
            // The title key "JobIdentifier" gives a different label from the core key
            // "OriginalTransmissionReference". The setting follows the core key:
            // IPTCField_OriginalTransmissionReference.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                              id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "2:103",
                                IPTCMAXChars: 1000,
                                IPTCTitle: frmIWaterMarkPro.gResx.GetString("JobIdentifier", Thread.CurrentThread.CurrentCulture),
                                IPTCCoreKey: "OriginalTransmissionReference",
                                IPTCValue: Properties.Settings.Default.IPTCField_OriginalTransmissionReference
                            ));
            IPTCListID++;
            // Headline allows 256 characters, a limit that no other entry uses.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                           id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "2:105",
                                IPTCMAXChars: 256,
                                IPTCTitle: frmIWaterMarkPro.gResx.GetString("Headline1", Thread.CurrentThread.CurrentCulture),
                                IPTCCoreKey: "Headline",
                                IPTCValue: Properties.Settings.Default.IPTCField_Headline
                            ));
            IPTCListID++;
            // Shown with the title key "Provider" but stored under the core key "Credit" and the
            // setting IPTCField_Credit. It starts enabled.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                               id: IPTCListID,
                                IPTCEnabled: true,
                                IPTCMapping: "2:110",
                                IPTCMAXChars: 32,
                                IPTCTitle: frmIWaterMarkPro.gResx.GetString("Provider", Thread.CurrentThread.CurrentCulture),
                                IPTCCoreKey: "Credit",
                                IPTCValue: Properties.Settings.Default.IPTCField_Credit
                            ));
            IPTCListID++;
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                   id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "2:115",
                                IPTCMAXChars: 32,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("Source1", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "Source",
                              IPTCValue: Properties.Settings.Default.IPTCField_Source
                            ));
            IPTCListID++;
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                   id: IPTCListID,
                                IPTCEnabled: true,
                                IPTCMapping: "2:116",
                                IPTCMAXChars: 128,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("CopyrightNotice", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "CopyrightNotice",
                              IPTCValue: Properties.Settings.Default.IPTCField_CopyrightNotice
                            ));
            IPTCListID++;
            // Caption/Abstract is read from IPTCField_Caption_Abstract. As with Province/State,
            // the core key keeps a slash where the setting name has an underscore.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                    id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "2:120",
                                IPTCMAXChars: 1000,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("CaptionAbstract", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "Caption/Abstract",
                              IPTCValue: Properties.Settings.Default.IPTCField_Caption_Abstract
                            ));
            IPTCListID++;
            // This is the last entry with an IIM mapping, 2:122. Its three names all differ: title
            // key "DescriptionwriterEditor", core key "Descriptionwriter/Editor" and setting
            // IPTCField_Writer_Editor.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                   id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "2:122",
                                IPTCMAXChars: 1000,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("DescriptionwriterEditor", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "Descriptionwriter/Editor",
                              IPTCValue: Properties.Settings.Default.IPTCField_Writer_Editor
                            ));
            // IPTCListID becomes 16 here, so Category below is ID 16 and row 15. It is also the
            // first entry mapped to "NONE".
            IPTCListID++;
            // From this entry on the mapping is "NONE", so no IIM dataset number is recorded for
            // these fields. Each one still has its own setting and its own row case.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                   id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "NONE",
                                IPTCMAXChars: 3,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("Category1", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "Category",
                              IPTCValue: Properties.Settings.Default.IPTCField_Category
                            ));
            // Category, just added, has the smallest limit, 3. A value such as "ABCD" is still
            // stored whole, both in the entry and in the setting through case 15.
            IPTCListID++;
            // The title key "Instruction" differs from the core key "SpecialInstructions" and from
            // the setting IPTCField_SpecialInstructions.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                   id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "NONE",
                                IPTCMAXChars: 1000,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("Instruction", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "SpecialInstructions",
                              IPTCValue: Properties.Settings.Default.IPTCField_SpecialInstructions
                            ));
            IPTCListID++;
            // Urgency is held as text of up to 64 characters. Nothing here turns it into a number
            // or checks its range.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                   id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "NONE",
                                IPTCMAXChars: 64,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("Urgency1", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "Urgency",
                              IPTCValue: Properties.Settings.Default.IPTCField_Urgency
                            ));
            IPTCListID++;
            // The setting here is named IPTCField_StartRating, and case 18 writes that same name.
            // A rename must change both places together.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                   id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "NONE",
                                IPTCMAXChars: 64,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("StarRating", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "StarRating",
                              IPTCValue: Properties.Settings.Default.IPTCField_StartRating
                            ));
            IPTCListID++;
            // This setting, IPTCField_Country_PrimaryLocationCode, is separate from
            // IPTCField_Country_PrimaryLocationName, which entry 8 reads. The country name and its
            // code are therefore edited and saved apart: row 7 for the name and row 19 for the
            // code.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                   id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "NONE",
                                IPTCMAXChars: 64,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("ISOCountryCode", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "Country/PrimaryLocationCode",
                              IPTCValue: Properties.Settings.Default.IPTCField_Country_PrimaryLocationCode
                            ));
            IPTCListID++;
            // Shown with the title key "RightsUsageTerms" and stored under the core key
            // "UsageTerms".
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                   id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "NONE",
                                IPTCMAXChars: 64,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("RightsUsageTerms", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "UsageTerms",
                              IPTCValue: Properties.Settings.Default.IPTCField_UsageTerms
                            ));
            IPTCListID++;
            // The title key "IPTCSubjectCode" labels the core key "SubjectReference". The value is
            // one string read from IPTCField_SubjectReference.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                  id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "NONE",
                                IPTCMAXChars: 64,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("IPTCSubjectCode", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "SubjectReference",
                              IPTCValue: Properties.Settings.Default.IPTCField_SubjectReference
                            ));
            IPTCListID++;
            // Scene uses the same word in its title key, core key and setting, apart from the
            // "IPTC" prefix on the title key.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                  id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "NONE",
                                IPTCMAXChars: 64,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("IPTCScene", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "Scene",
                              IPTCValue: Properties.Settings.Default.IPTCField_Scene
                            ));
            IPTCListID++;
            // SupplementalCategory is one string of up to 64 characters, while Category above
            // allows only 3.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                   id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "NONE",
                                IPTCMAXChars: 64,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("SupplementalCategory", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "SupplementalCategory",
                              IPTCValue: Properties.Settings.Default.IPTCField_SupplementalCategory
                            ));
            IPTCListID++;
            // The title key "Location1" labels the core key "SubLocation", whose value is read
            // from IPTCField_SubLocation.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                   id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "NONE",
                                IPTCMAXChars: 64,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("Location1", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "SubLocation",
                              IPTCValue: Properties.Settings.Default.IPTCField_SubLocation
                            ));
            IPTCListID++;
            // The title key "IntellectualGenre" labels the core key "ObjectAttributeReference".
            // The setting name follows the core key, not the title key.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                   id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "NONE",
                                IPTCMAXChars: 64,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("IntellectualGenre", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "ObjectAttributeReference",
                              IPTCValue: Properties.Settings.Default.IPTCField_ObjectAttributeReference
                            ));
            IPTCListID++;
            // From here to the end, entries 27 to 39 each have a limit of 512.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                   id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "NONE",
                                IPTCMAXChars: 512,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("CurrentLocationCode", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "CurrentLocationCode",
                              IPTCValue: Properties.Settings.Default.IPTCField_CurrentLocationCode
                            ));
            IPTCListID++;
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                   id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "NONE",
                                IPTCMAXChars: 512,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("CurrentLocationName", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "CurrentLocationName",
                              IPTCValue: Properties.Settings.Default.IPTCField_CurrentLocationName
                            ));
            IPTCListID++;
            // ReleaseDate and the next entry, ReleaseTime, are two separate strings in two
            // settings. Nothing here joins them into one date and time.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                   id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "NONE",
                                IPTCMAXChars: 512,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("ReleaseDate1", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "ReleaseDate",
                              IPTCValue: Properties.Settings.Default.IPTCField_ReleaseDate
                            ));
            IPTCListID++;
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                   id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "NONE",
                                IPTCMAXChars: 512,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("ReleaseTime1", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "ReleaseTime",
                              IPTCValue: Properties.Settings.Default.IPTCField_ReleaseTime
                            ));
            IPTCListID++;
            // ExpirationDate and ExpirationTime are stored apart in the same way as the release
            // pair, and are written by rows 30 and 31.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                   id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "NONE",
                                IPTCMAXChars: 512,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("ExpirationDate1", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "ExpirationDate",
                              IPTCValue: Properties.Settings.Default.IPTCField_ExpirationDate
                            ));
            IPTCListID++;
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                   id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "NONE",
                                IPTCMAXChars: 512,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("ExpirationTime1", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "ExpirationTime",
                              IPTCValue: Properties.Settings.Default.IPTCField_ExpirationTime
                            ));
            IPTCListID++;
            // EditStatus is ID 33, written back by case 32.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                   id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "NONE",
                                IPTCMAXChars: 512,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("EditStatus1", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "EditStatus",
                              IPTCValue: Properties.Settings.Default.IPTCField_EditStatus
                            ));
            IPTCListID++;
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                   id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "NONE",
                                IPTCMAXChars: 512,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("EditorialUpdate1", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "EditorialUpdate",
                              IPTCValue: Properties.Settings.Default.IPTCField_EditorialUpdate
                            ));
            IPTCListID++;
            // FixtureIdentifier, ObjectCycle, ReferenceService, ReferenceDate and ReferenceNumber
            // follow one pattern: each core key matches its setting name after the IPTCField_
            // prefix.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                   id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "NONE",
                                IPTCMAXChars: 512,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("FixtureIdentifier", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "FixtureIdentifier",
                              IPTCValue: Properties.Settings.Default.IPTCField_FixtureIdentifier
                            ));
            IPTCListID++;
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                   id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "NONE",
                                IPTCMAXChars: 512,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("ObjectCycle1", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "ObjectCycle",
                              IPTCValue: Properties.Settings.Default.IPTCField_ObjectCycle
                            ));
            IPTCListID++;
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                   id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "NONE",
                                IPTCMAXChars: 512,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("ReferenceService1", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "ReferenceService",
                              IPTCValue: Properties.Settings.Default.IPTCField_ReferenceService
                            ));
            IPTCListID++;
            // ReferenceDate is kept as plain text, like the other date fields in this list.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                   id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "NONE",
                                IPTCMAXChars: 512,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("ReferenceDate1", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "ReferenceDate",
                              IPTCValue: Properties.Settings.Default.IPTCField_ReferenceDate
                            ));
            // IPTCListID reaches 39, its last value. It is local and is dropped when the method
            // returns.
            IPTCListID++;
            // The last entry, ID 39, is written back by case 38, the highest case in
            // UpdateSettingsIPTCGridCellValue.
            _ipctxmlImpExpInformation.Add(new IPTCXMLImportExportInformation(
                                                   id: IPTCListID,
                                IPTCEnabled: false,
                                IPTCMapping: "NONE",
                                IPTCMAXChars: 512,
                               IPTCTitle: frmIWaterMarkPro.gResx.GetString("ReferenceNumber1", Thread.CurrentThread.CurrentCulture),
                               IPTCCoreKey: "ReferenceNumber",
                              IPTCValue: Properties.Settings.Default.IPTCField_ReferenceNumber
                            ));
        }

        /// <summary>
        /// Writes one edited grid value into the matching user setting. Pass save as false to set
        /// several rows and then save once. Entries already in the list keep their old IPTCvalue,
        /// because only the setting is written here.
        /// </summary>
        public void UpdateSettingsIPTCGridCellValue(int row, string val, bool save=true)
        {
            // The row is the zero-based position of an entry added in InitilizeIPCInformation, so
            // it equals that entry's ID minus one. For example, City has ID 6 and is written by
            // case 5. Any Add that is inserted, removed or moved there must be matched by the same
            // change to these cases, or edits land in the wrong setting.
            switch (row)
            {
                // Row 0 is the first entry added, ObjectName with ID 1. This method passes val on
                // unchanged, so null or an empty string replaces the stored value.
                case 0:
                    Properties.Settings.Default.IPTCField_ObjectName = val;
                    break;
                case 1:
                    Properties.Settings.Default.IPTCField_Keywords = val;
                    break;
                case 2:
                    Properties.Settings.Default.IPTCField_DateCreated = val;
                    break;
                case 3:
                    Properties.Settings.Default.IPTCField_Byline = val;
                    break;
                case 4:
                    Properties.Settings.Default.IPTCField_BylineTitle = val;
                    break;
                // Cases 5, 6 and 7 write City, Province/State and the country name. These are the
                // three consecutive entries that start enabled.
                case 5:
                    Properties.Settings.Default.IPTCField_City = val;
                    break;
                case 6:
                    Properties.Settings.Default.IPTCField_Province_State = val;
                    break;
                case 7:
                    Properties.Settings.Default.IPTCField_Country_PrimaryLocationName = val;
                    break;
                case 8:
                    Properties.Settings.Default.IPTCField_OriginalTransmissionReference = val;
                    break;
                case 9:
                    Properties.Settings.Default.IPTCField_Headline = val;
                    break;
                // Row 10 is the Credit entry, which is shown under the title key "Provider".
                case 10:
                    Properties.Settings.Default.IPTCField_Credit = val;
                    break;
                case 11:
                    Properties.Settings.Default.IPTCField_Source = val;
                    break;
                case 12:
                    Properties.Settings.Default.IPTCField_CopyrightNotice = val;
                    break;
                case 13:
                    Properties.Settings.Default.IPTCField_Caption_Abstract = val;
                    break;
                case 14:
                    Properties.Settings.Default.IPTCField_Writer_Editor = val;
                    break;
                // Row 15, Category, begins the rows whose entries are mapped to "NONE". They are
                // written the same way as the mapped rows.
                case 15:
                    Properties.Settings.Default.IPTCField_Category = val;
                    break;
                case 16:
                    Properties.Settings.Default.IPTCField_SpecialInstructions = val;
                    break;
                case 17:
                    Properties.Settings.Default.IPTCField_Urgency = val;
                    break;
                case 18:
                    Properties.Settings.Default.IPTCField_StartRating = val;
                    break;
                case 19:
                    // Row 19 writes the country code setting, not the country name that case 7
                    // writes.
                    Properties.Settings.Default.IPTCField_Country_PrimaryLocationCode = val;
                    break;
                case 20:
                    Properties.Settings.Default.IPTCField_UsageTerms = val;
                    break;
                case 21:
                    Properties.Settings.Default.IPTCField_SubjectReference = val;
                    break;
                case 22:
                    Properties.Settings.Default.IPTCField_Scene = val;
                    break;
                case 23:
                    Properties.Settings.Default.IPTCField_SupplementalCategory = val;
                    break;
                case 24:
                    Properties.Settings.Default.IPTCField_SubLocation = val;
                    break;
                case 25:
                    Properties.Settings.Default.IPTCField_ObjectAttributeReference = val;
                    break;
                case 26:
                    Properties.Settings.Default.IPTCField_CurrentLocationCode = val;
                    break;
                case 27:
                    Properties.Settings.Default.IPTCField_CurrentLocationName = val;
                    break;
                case 28:
                    // ReleaseDate and ReleaseTime are written by two separate rows, 28 and 29, so
                    // updating both takes two calls.
                    Properties.Settings.Default.IPTCField_ReleaseDate = val;
                    break;
                case 29:
                    Properties.Settings.Default.IPTCField_ReleaseTime = val;
                    break;
                case 30:
                    Properties.Settings.Default.IPTCField_ExpirationDate = val;
                    break;
                case 31:
                    Properties.Settings.Default.IPTCField_ExpirationTime = val;
                    break;
                case 32:
                    Properties.Settings.Default.IPTCField_EditStatus = val;
                    break;
                case 33:
                    Properties.Settings.Default.IPTCField_EditorialUpdate = val;
                    break;
                case 34:
                    Properties.Settings.Default.IPTCField_FixtureIdentifier = val;
                    break;
                case 35:
                    Properties.Settings.Default.IPTCField_ObjectCycle = val;
                    break;
                case 36:
                    Properties.Settings.Default.IPTCField_ReferenceService = val;
                    break;
                case 37:
                    Properties.Settings.Default.IPTCField_ReferenceDate = val;
                    break;
                // Row 38 is the last case. The list built in the constructor has a Count of 39, so
                // every row from 0 to Count minus 1 has a case.
                case 38:
                    Properties.Settings.Default.IPTCField_ReferenceNumber = val;
                    break;
            }
            // A row outside 0 to 38 matches no case and changes nothing, yet Save still runs when
            // save is true.
            if (save)
            {
                  // Saves every user setting currently held, including values left unsaved by
                  // earlier calls made with save false.
                  Properties.Settings.Default.Save();
            }
            
        }
        /// <summary>
        /// Reads a named property of an attribute placed on a named property of objectType, for
        /// example the Description of a DescriptionAttribute on one property. Returns null when the
        /// property is missing, when the attribute is not on it, or when no readable attribute
        /// property has that name. It also returns null when the matched value is itself null, so
        /// null alone does not tell these cases apart.
        /// </summary>
        public static object GetAttributeValue(Type objectType,string propertyName, Type attributeType, string attributePropertyName)
        {
            // This lookup is case-sensitive and finds public properties only, unlike the attribute
            // property match below. For example, "IPTCValue" does not find the property IPTCvalue.
            // Type.GetProperty throws AmbiguousMatchException when more than one public property
            // has the name, such as one hidden with new.
            var property = objectType.GetProperty(propertyName);
            // attributeType must derive from System.Attribute, or Attribute.IsDefined throws
            // ArgumentException.
            var isDefined = property != null && System.Attribute.IsDefined(property, attributeType);
            // For a property with no attributes, such as any property of
            // IPTCXMLImportExportInformation, isDefined is false and the method goes straight to
            // return null.
            if (isDefined)
            {
                // Attribute.GetCustomAttribute throws AmbiguousMatchException when the attribute
                // is applied more than once to the property.
                System.Attribute attribute = System.Attribute.GetCustomAttribute(property, attributeType);
                // This check keeps the loop below from reading properties off a null attribute.
                if (attribute != null)
                {
                    // GetProperties with no arguments lists the public instance and static
                    // properties of attributeType, including inherited ones such as TypeId on
                    // System.Attribute. So an attributePropertyName of "typeid" also matches.
                    foreach (var item in attributeType.GetProperties())
                    {
                        // Names are compared ignoring case under the invariant culture, so
                        // "description" finds Description. Properties without a getter are
                        // skipped, and the first match in GetProperties order wins.
                        if (item.CanRead && String.Compare(item.Name, attributePropertyName, StringComparison.InvariantCultureIgnoreCase) == 0)
                        {
                            // The null index argument fits only properties that take no index
                            // parameters.
                            return item.GetValue(attribute, null);
                        }
                    }
                }
            }
            // Example: asking for "Descr" on a DescriptionAttribute finds no property of that name
            // and ends here with null, since a name must match in full.
            return null;
        }   
    }

    /// <summary>
    /// One metadata field with its ID, on/off state, IIM mapping, character limit, translated
    /// title, key name and stored value. Each setter writes only its backing field.
    /// </summary>
    [Serializable]
    public class IPTCXMLImportExportInformation : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Only the seven-argument constructor and the ID property assign this field.
        /// </summary>
        private int _id;
        private bool _IPTCEnabled;
        /// <summary>
        /// Holds either a "record:dataset" text such as "2:90" or "NONE". It is never parsed in
        /// this class.
        /// </summary>
        private string _IPTCMapping;
        /// <summary>
        /// In the container's entries this limit runs from 3 to 1000. Any int is accepted,
        /// including a negative one.
        /// </summary>
        private int _IPTCMAXChars;
        private string _IPTCTitle;
        private string _IPTCCoreKey;
        /// <summary>
        /// Holds the field's text. In the container's entries, it is the setting's value at the
        /// time the entry was built.
        /// </summary>
        private string _IPTCValue;

        /// <summary>
        /// Declared to meet INotifyPropertyChanged. In this class, only NotifyPropertyChanged
        /// raises it.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Public parameterless constructor, which serializers such as XmlSerializer require. Every
        /// field keeps its default, so ID is 0, IPTCenabled is false and the strings are null.
        /// </summary>
        public IPTCXMLImportExportInformation()
        {
        }

        /// <summary>
        /// Copies all seven values as given, without checks. The container uses this overload for
        /// every entry and passes its running count as id.
        /// </summary>
        public IPTCXMLImportExportInformation(
            int id,
            bool IPTCEnabled,
            string IPTCMapping,
            int IPTCMAXChars,
            string IPTCTitle,
            string IPTCCoreKey,
            string IPTCValue)
        {
            _id = id;
            _IPTCEnabled = IPTCEnabled;
            _IPTCMapping = IPTCMapping;
            _IPTCMAXChars = IPTCMAXChars;
            _IPTCTitle = IPTCTitle;
            _IPTCCoreKey = IPTCCoreKey;
            _IPTCValue = IPTCValue;
        }

        /// <summary>
        /// Leaves ID at 0, so an entry made this way does not fit the ID-to-row rule of
        /// UpdateSettingsIPTCGridCellValue until ID is set.
        /// </summary>
        public IPTCXMLImportExportInformation(
            bool IPTCEnabled,
            string IPTCMapping,
            int IPTCMAXChars,
            string IPTCTitle,
            string IPTCCoreKey,
            string IPTCValue)
        {
            // Sets the same fields as the seven-value overload, except _id.
            _IPTCEnabled = IPTCEnabled;
            _IPTCMapping = IPTCMapping;
            _IPTCMAXChars = IPTCMAXChars;
            _IPTCTitle = IPTCTitle;
            _IPTCCoreKey = IPTCCoreKey;
            _IPTCValue = IPTCValue;
        }
        /// <summary>
        /// Changing ID does not move the entry, because rows follow list position. An entry at
        /// position 5 that is given ID 9 is still written by case 5.
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The property name differs in case from its backing field and from the constructor
        /// parameter. Under XmlSerializer the element name is IPTCenabled, as written here, so
        /// renaming the property changes that name.
        /// </summary>
        public bool IPTCenabled
        {
            get { return _IPTCEnabled; }
            set { _IPTCEnabled = value; }
        }

        /// <summary>
        /// Returns the mapping string exactly as stored. In the container, "NONE" marks entries 16
        /// to 39.
        /// </summary>
        public string IPTCmapping
        {
            get { return _IPTCMapping; }
            set { _IPTCMapping = value; }
        }

        /// <summary>
        /// The limit is only stored here. The IPTCvalue setter does not check a value's length
        /// against it.
        /// </summary>
        public int IPTCmaxCharacters
        {
            get { return _IPTCMAXChars; }
            set { _IPTCMAXChars = value; }
        }

        /// <summary>
        /// Holds the title text looked up when the entry was built, not the key. For ObjectName,
        /// that is the resource string stored under "title".
        /// </summary>
        public string IPTCtitle
        {
            get { return _IPTCTitle; }
            set { _IPTCTitle = value; }
        }

        /// <summary>
        /// The core key is a fixed string such as "City". Unlike the title, it does not depend on
        /// the culture.
        /// </summary>
        public string IPTCcoreKey
        {
            get { return _IPTCCoreKey; }
            set { _IPTCCoreKey = value; }
        }

        /// <summary>
        /// Setting this changes only the entry. To store an edit, the caller also passes it to
        /// UpdateSettingsIPTCGridCellValue with row ID minus 1; for Headline, ID 10, that is row 9.
        /// </summary>
        public string IPTCvalue
        {
            get { return _IPTCValue; }
            set { _IPTCValue = value; }
        }

        /// <summary>
        /// Raises PropertyChanged with Value as the name of the changed property. The name should
        /// be spelled as the property is, for example "IPTCvalue".
        /// </summary>
        private void NotifyPropertyChanged(string Value)
        {
            // With no subscribers the event field is null, so invoking it without this check would
            // throw NullReferenceException.
            if (PropertyChanged != null)
            {
                // The sender is this entry, and listeners read Value back as
                // PropertyChangedEventArgs.PropertyName.
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Value));
            }
        }
        
    }
}
