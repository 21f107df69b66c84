/*
 * Reads trunking data group entries from PM XML in the pmi/xsd namespace into a list that the
 * class also exposes through IEnumerable. createNewList parses the text with ParseXML, appends one
 * TrunkingDataGroupListTrunkingDataGroup per TrunkingDataGroup element to the internal list, and
 * returns that same list instance. ContainsTalkgroup then walks any such list by objectId.
 * Repeated createNewList calls add to the existing entries rather than replacing them. The
 * remaining small classes hold fixed PM request paths and plain response and error fields.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Pritatro.Common.ProxyCore.FWDL
{
    public class ASTRO_FWDL_TrunkingDataGroupList : IEnumerable<TrunkingDataGroupListTrunkingDataGroup>
    {
        /// <summary>
        /// Local element names. createNewList combines each one with the pmi/xsd namespace before
        /// looking it up.
        /// </summary>
        const string pmiTrunkingDataGroupList = @"TrunkingDataGroupList";
        const string pmiTrunkingDataGroup = @"TrunkingDataGroup";
        const string pmiGroupID = @"groupId";
        const string pmiGroupAlias = @"groupAlias";
        const string pmiFWDLCapable = @"fwdlCapable";
        const string pmiTimestamp = @"timestamp";
        const string pmiObjectID = @"objectId";
        const string pmiSecurityGroupRefURI = @"securitygroupRefUri";

        /// <summary>
        /// Shared by createNewList, which fills it, and GetEnumerator, which exposes it, so
        /// enumeration sees every entry added so far.
        /// </summary>
        List<TrunkingDataGroupListTrunkingDataGroup> tdgList = new List<TrunkingDataGroupListTrunkingDataGroup>();

        public ASTRO_FWDL_TrunkingDataGroupList()
        {
        }

        /// <summary>
        /// Descendants matches TrunkingDataGroup elements at any depth. Each matched element must
        /// have all six child elements: a missing child makes Element return null and the Value
        /// read throws. XML without matching elements leaves the list unchanged.
        /// </summary>
        public List<TrunkingDataGroupListTrunkingDataGroup> createNewList(string xmlData)
        {
            //parse the xml document
            XDocument parsedXMLDocument = ParseXML(xmlData);
            // Matching is on the full namespace name, so elements outside pmi/xsd are never found.
            XNamespace xNS = @"pmi/xsd";

            if (parsedXMLDocument != null)
            {
                var tdgListNodes = parsedXMLDocument.Descendants(xNS + pmiTrunkingDataGroup);
                foreach (XElement tdgListNode in tdgListNodes)
                {
                    TrunkingDataGroupListTrunkingDataGroup groupList = new TrunkingDataGroupListTrunkingDataGroup();
                    // The text is parsed with invariant culture, so "42" gives 42 on any machine
                    // locale. Non-numeric text throws FormatException, and values beyond the int
                    // range throw OverflowException.
                    groupList.groupId = int.Parse(tdgListNode.Element(xNS + pmiGroupID).Value, System.Globalization.CultureInfo.InvariantCulture);
                    groupList.groupAlias = tdgListNode.Element(xNS + pmiGroupAlias).Value;
                    groupList.fwdlCapable = tdgListNode.Element(xNS + pmiFWDLCapable).Value;
                    groupList.timestamp = tdgListNode.Element(xNS + pmiTimestamp).Value;
                    groupList.objectId = int.Parse(tdgListNode.Element(xNS + pmiObjectID).Value, System.Globalization.CultureInfo.InvariantCulture);
                    groupList.securitygroupRefUri = tdgListNode.Element(xNS + pmiSecurityGroupRefURI).Value;

                    // Appending to the field means the returned list and this object's enumeration
                    // share the same entries.
                    tdgList.Add(groupList);
                }
            }

            return tdgList;
        }

        /// <summary>
        /// Searches the list passed in, not this instance, and compares objectId rather than
        /// groupId. It stops at the first match; an empty list returns false.
        /// </summary>
        public bool ContainsTalkgroup(ASTRO_FWDL_TrunkingDataGroupList trunkingList, int talkgroup)
        {
            bool talkGroupFound = false;

            foreach (var item in trunkingList)
            {
                if (item.objectId == talkgroup)
                {
                    talkGroupFound = true;
                    break;
                }
            }
            return talkGroupFound;
        }

        /// <summary>
        /// Parse the string data to XDocument and handle errors
        /// </summary>
        public XDocument ParseXML(string data)
        {
            XDocument xDoc = new XDocument();
#pragma warning disable SCS0018 // Path traversal: injection possible in {1} argument passed to '{0}'
            // XDocument.Parse throws on malformed or null input, and that exception reaches the
            // createNewList caller.
            xDoc = XDocument.Parse(data, LoadOptions.None);
#pragma warning restore SCS0018 // Path traversal: injection possible in {1} argument passed to '{0}'

            return xDoc;
        }

        /// <summary>
        /// Enumerates the live list, so calling createNewList during an enumeration makes the
        /// enumerator throw InvalidOperationException.
        /// </summary>
        public IEnumerator<TrunkingDataGroupListTrunkingDataGroup> GetEnumerator()
        {
            return tdgList.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// The XmlSerializer mapping for one group entry in the pmi/xsd namespace. fwdlCapable and
    /// timestamp are kept as the raw element text.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "pmi/xsd")]
    public class TrunkingDataGroupListTrunkingDataGroup
    {
        private int groupIdField;

        private string groupAliasField;

        private string fwdlCapableField;

        private string timestampField;

        private int objectIdField;

        private string securitygroupRefUriField;

        public int groupId
        {
            get
            {
                return this.groupIdField;
            }
            set
            {
                this.groupIdField = value;
            }
        }

        public string groupAlias
        {
            get
            {
                return this.groupAliasField;
            }
            set
            {
                this.groupAliasField = value;
            }
        }

        public string fwdlCapable
        {
            get
            {
                return this.fwdlCapableField;
            }
            set
            {
                this.fwdlCapableField = value;
            }
        }

        public string timestamp
        {
            get
            {
                return this.timestampField;
            }
            set
            {
                this.timestampField = value;
            }
        }

        public int objectId
        {
            get
            {
                return this.objectIdField;
            }
            set
            {
                this.objectIdField = value;
            }
        }

        public string securitygroupRefUri
        {
            get
            {
                return this.securitygroupRefUriField;
            }
            set
            {
                this.securitygroupRefUriField = value;
            }
        }
    }


    /// <summary>
    /// Holds similar group fields to TrunkingDataGroupListTrunkingDataGroup but with different
    /// types: groupID is a string and securitygroupRefUri is an int.
    /// </summary>
    internal class PMTrunkingDataGroupResonse
    {
        public PMTrunkingDataGroupResonse()
        {
        }

        public string groupID
        {
            get;
            set;
        }

        public string groupAlias
        {
            get;
            set;
        }

        public string fwdlCapable
        {
            get;
            set;
        }

        public int objectId
        {
            get;
            set;
        }

        public int securitygroupRefUri
        {
            get;
            set;
        }
    }

    internal class PMTrunkingDataGroupRequest
    {

        /// <summary>
        /// A fixed relative PM path. The version strings below are plain settable values with no
        /// defaults.
        /// </summary>
        public string PMTrunkingDataGroupUri
        {
            get { return @"/pm/pmi/TrunkingDataGroupList"; }
        }

        public PMTrunkingDataGroupRequest()
        {
        }

        public string dbVersion
        {
            get;
            set;
        }

        public string dataToVersion
        {
            get;
            set;
        }

    }

    internal class PMDataGroupRadioAssignmentRequest
    {
        /// <summary>
        /// Static, so callers read the path without creating an instance.
        /// </summary>
        public static string PMDataGroupRadioAssignmentRequestUri
        {
            get { return "/pm/pmi/DataGroupRadioAssignment"; }
        }
    }

    internal class PMDataGroupRadioAssignmentResponse
    {
        public string DataGroupRadioAssignmentID { get; set; }
    }

    /// <summary>
    /// Carries the PM error code and text as plain strings.
    /// </summary>
    internal class ASTRO_FWDL_PMErrorResponse
    {
        public ASTRO_FWDL_PMErrorResponse() { }

        public string errorCode
        {
            get;
            set;
        }

        public string errorString
        {
            get;
            set;
        }
    }
}
