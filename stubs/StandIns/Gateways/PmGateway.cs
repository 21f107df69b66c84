// Stand-in for the PM (provisioning manager): the trunking data groups (talkgroups) that a firmware
// broadcast can use, and per data group the radios assigned to it. XML in namespace pmi/xsd over https
// (application/xml;version=pmi-0500).
//   GET  /pm/pmi/versions                 -> <versions>
//   GET  /pm/pmi/TrunkingDataGroupList    -> <TrunkingDataGroupList> of <TrunkingDataGroup> (groupId,
//                                            groupAlias, fwdlCapable, timestamp, objectId, securitygroupRefUri)
//   POST /pm/pmi/DataGroupRadioAssignment <DataGroupRadioAssignment> (objectId, securitygroupRefUri,
//                                            radios/radio/radioId, serialNumber) -> the same with its
//                                            DataGroupRadioAssignmentID (one id per data group)
// Errors: <Error><errorCode/><errorString/></Error>.
// Kept under <data>/pm: datagroups.txt, one data group per line "objectId;groupId;groupAlias;
// fwdlCapable;securitygroupRefUri" (written with three groups when missing; edit it to change the
// talkgroups), and assignments/<objectId>.xml, the last assignment of each data group.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace StandIns
{
    internal class PmGateway
    {
        private const string Xml = "application/xml;version=pmi-0500";
        private static readonly XNamespace Ns = "pmi/xsd";

        private readonly string _folder;

        public PmGateway(string folder)
        {
            _folder = folder;
            Directory.CreateDirectory(Path.Combine(_folder, "assignments"));
            if (!File.Exists(DataGroupsFile))
            {
                File.WriteAllLines(DataGroupsFile, new[]
                {
                    "# objectId;groupId;groupAlias;fwdlCapable;securitygroupRefUri",
                    "1001;501;FWDL group 1;true;/pm/pmi/SecurityGroup/1",
                    "1002;502;FWDL group 2;true;/pm/pmi/SecurityGroup/1",
                    "1003;503;Data group 3;false;/pm/pmi/SecurityGroup/2"
                });
            }
        }

        private string DataGroupsFile => Path.Combine(_folder, "datagroups.txt");

        private string AssignmentFile(string objectId) => Path.Combine(_folder, "assignments", objectId + ".xml");

        public GatewayReply Handle(GatewayRequest request)
        {
            string path = request.Path.TrimEnd('/');
            if (request.Method == "GET" && path == "/pm/pmi/versions")
            {
                return Reply(200, new XElement(Ns + "versions", new XElement(Ns + "version", "pmi-0500")));
            }
            if (request.Method == "GET" && path == "/pm/pmi/TrunkingDataGroupList")
            {
                string timestamp = File.GetLastWriteTime(DataGroupsFile).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
                return Reply(200, new XElement(Ns + "TrunkingDataGroupList", DataGroups().Select(g => new XElement(Ns + "TrunkingDataGroup",
                    new XElement(Ns + "groupId", g[1]),
                    new XElement(Ns + "groupAlias", g[2]),
                    new XElement(Ns + "fwdlCapable", g[3]),
                    new XElement(Ns + "timestamp", timestamp),
                    new XElement(Ns + "objectId", g[0]),
                    new XElement(Ns + "securitygroupRefUri", g[4])))));
            }
            if (request.Method == "POST" && path == "/pm/pmi/DataGroupRadioAssignment")
            {
                return Assign(request.Body);
            }
            return Error(404, "NotFound", "No such resource: " + request.Method + " " + request.Path);
        }

        private GatewayReply Assign(string body)
        {
            XElement assignment = XDocument.Parse(body).Root;
            string objectId = (string)assignment.Element(Ns + "objectId");
            if (objectId == null || DataGroups().All(g => g[0] != objectId))
            {
                return Error(404, "NotFound", "No trunking data group " + objectId);
            }
            string file = AssignmentFile(objectId);
            string id = File.Exists(file) ? (string)XDocument.Load(file).Root.Element(Ns + "DataGroupRadioAssignmentID") : null;
            if (id == null)
            {
                id = (Directory.GetFiles(Path.Combine(_folder, "assignments"), "*.xml").Length + 1).ToString(CultureInfo.InvariantCulture);
            }
            assignment.Elements(Ns + "DataGroupRadioAssignmentID").Remove();
            assignment.AddFirst(new XElement(Ns + "DataGroupRadioAssignmentID", id));
            assignment.Save(file);
            return Reply(200, assignment);
        }

        /// <summary>
        /// The data groups: objectId, groupId, groupAlias, fwdlCapable, securitygroupRefUri.
        /// </summary>
        private List<string[]> DataGroups()
        {
            return File.ReadAllLines(DataGroupsFile)
                .Where(l => l.Trim().Length > 0 && !l.TrimStart().StartsWith("#", StringComparison.Ordinal))
                .Select(l => l.Split(';').Select(p => p.Trim()).ToArray())
                .Where(p => p.Length >= 5)
                .ToList();
        }

        private static GatewayReply Reply(int status, XElement root)
        {
            return new GatewayReply(status, Xml, root.ToString(SaveOptions.DisableFormatting));
        }

        private static GatewayReply Error(int status, string code, string text)
        {
            return Reply(status, new XElement(Ns + "Error", new XElement(Ns + "errorCode", code), new XElement(Ns + "errorString", text)));
        }
    }
}
