// Stand-in for the GDG (group data gateway): keeps the firmware files uploaded to it and broadcasts
// one of them on a talkgroup (a "session") until told to stop. JSON over https; every successful
// reply is a JSON array.
//   GET    /version                          -> {version}
//   POST   /firmware/                        {filename, version, firmwareType, rawDataBase64} -> [file]
//   GET    /firmware/<fileID>                -> [file]
//   POST   /firmware/sessions/               {fileID, resourceID} -> [session] with status PENDING
//   DELETE /firmware/sessions/active/<id>    -> [session]; an unknown or ended session: 404 [{errorCode, errorString}]
//   GET    /firmware/sessions/active         -> [session...]
//   GET    /firmware/sessions/ended?LastNDays=N -> [session...] ended in the last N days
// Errors other than the stop's are one object {errorCode, errorString}; a talkgroup that already
// broadcasts answers 500 with a plain text.
// Kept under <data>/gdg: files/<fileID>.bbf (the bundle as received) and files/<fileID>.json,
// sessions/<sessionID>.json. A file <data>/gdg/refuse-upload makes every upload fail (its text is the
// error string). A broadcast is on the air of the simulated radios as <air>/<talkgroup>.broadcast.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Web.Script.Serialization;

namespace StandIns
{
    internal class GdgGateway
    {
        public class FirmwareFile
        {
            public string filename { get; set; }
            public string version { get; set; }
            public string firmwareType { get; set; }
            public string md5checksum { get; set; }
            public string uploadTime { get; set; }
            public string fileID { get; set; }
        }

        public class Session
        {
            public string filename { get; set; }
            public string version { get; set; }
            public string firmwareType { get; set; }
            public string md5Checksum { get; set; }
            public string uploadTime { get; set; }
            public string fileID { get; set; }
            public string sessionID { get; set; }
            public string resourceID { get; set; }
            public string status { get; set; }
            public string startedOn { get; set; }
            public string endedOn { get; set; }
        }

        public class Error
        {
            public string errorCode { get; set; }
            public string errorString { get; set; }
        }

        private const string Json = "application/json";
        private const string TimeFormat = "yyyy-MM-ddTHH:mm:ss";

        private readonly string _folder;
        private readonly string _airFolder;
        private readonly JavaScriptSerializer _js = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
        private readonly Dictionary<int, FirmwareFile> _files = new Dictionary<int, FirmwareFile>();
        private readonly Dictionary<int, Session> _sessions = new Dictionary<int, Session>();

        public GdgGateway(string folder, string airFolder)
        {
            _folder = folder;
            _airFolder = airFolder;
            Directory.CreateDirectory(FilesFolder);
            Directory.CreateDirectory(SessionsFolder);
            Directory.CreateDirectory(_airFolder);
            foreach (string file in Directory.GetFiles(FilesFolder, "*.json"))
            {
                FirmwareFile f = _js.Deserialize<FirmwareFile>(File.ReadAllText(file));
                _files[int.Parse(f.fileID, CultureInfo.InvariantCulture)] = f;
            }
            foreach (string file in Directory.GetFiles(SessionsFolder, "*.json"))
            {
                Session s = _js.Deserialize<Session>(File.ReadAllText(file));
                _sessions[int.Parse(s.sessionID, CultureInfo.InvariantCulture)] = s;
            }
            // The air holds exactly the active sessions.
            foreach (string file in Directory.GetFiles(_airFolder, "*.broadcast"))
            {
                File.Delete(file);
            }
            foreach (Session s in _sessions.Values.Where(s => s.endedOn == null))
            {
                PutOnAir(s);
            }
        }

        private string FilesFolder => Path.Combine(_folder, "files");
        private string SessionsFolder => Path.Combine(_folder, "sessions");

        public GatewayReply Handle(GatewayRequest request)
        {
            string path = request.Path.TrimEnd('/');
            string[] parts = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);

            if (request.Method == "GET" && path == "/version")
            {
                return new GatewayReply(200, Json, "{\"version\":\"GDG stand-in 1.0\"}");
            }
            if (request.Method == "POST" && path == "/firmware")
            {
                return Upload(request.Body);
            }
            if (request.Method == "POST" && path == "/firmware/sessions")
            {
                return StartSession(request.Body);
            }
            if (request.Method == "GET" && path == "/firmware/sessions/active")
            {
                return Reply(_sessions.Values.Where(s => s.endedOn == null).ToList());
            }
            if (request.Method == "GET" && path == "/firmware/sessions/ended")
            {
                int days;
                if (!int.TryParse(request.Query["LastNDays"], NumberStyles.Integer, CultureInfo.InvariantCulture, out days))
                {
                    days = 15;
                }
                DateTime since = DateTime.Now.AddDays(-days);
                return Reply(_sessions.Values.Where(s => s.endedOn != null && Time(s.endedOn) >= since).ToList());
            }
            if (request.Method == "DELETE" && parts.Length == 4 && path.StartsWith("/firmware/sessions/active/", StringComparison.Ordinal))
            {
                return StopSession(parts[3]);
            }
            if (request.Method == "GET" && parts.Length == 2 && parts[0] == "firmware")
            {
                int id;
                FirmwareFile file;
                if (int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out id) && _files.TryGetValue(id, out file))
                {
                    return Reply(new List<FirmwareFile> { file });
                }
                return Fail(404, "GenericFailure", "No firmware file " + parts[1]);
            }
            return Fail(404, "GenericFailure", "No such resource: " + request.Method + " " + request.Path);
        }

        private GatewayReply Upload(string body)
        {
            string refuse = Path.Combine(_folder, "refuse-upload");
            if (File.Exists(refuse))
            {
                string text = File.ReadAllText(refuse).Trim();
                return Fail(403, "GenericFailure", text.Length > 0 ? text : "The GDG refuses firmware uploads");
            }
            var upload = _js.Deserialize<Dictionary<string, object>>(body);
            string filename = Field(upload, "filename");
            string version = Field(upload, "version");
            string firmwareType = Field(upload, "firmwareType") ?? "";
            string raw = Field(upload, "rawDataBase64");
            if (string.IsNullOrEmpty(filename) || string.IsNullOrEmpty(version) || string.IsNullOrEmpty(raw))
            {
                return Fail(400, "GenericFailure", "filename, version and rawDataBase64 are required");
            }
            byte[] data;
            try
            {
                data = Convert.FromBase64String(raw);
            }
            catch (FormatException)
            {
                return Fail(400, "GenericFailure", "rawDataBase64 is not base64");
            }

            int id = _files.Count == 0 ? 1 : _files.Keys.Max() + 1;
            string md5;
            using (var hash = MD5.Create())
            {
                md5 = BitConverter.ToString(hash.ComputeHash(data)).Replace("-", "").ToLowerInvariant();
            }
            var file = new FirmwareFile
            {
                filename = filename,
                version = version,
                firmwareType = firmwareType,
                md5checksum = md5,
                uploadTime = DateTime.Now.ToString(TimeFormat, CultureInfo.InvariantCulture),
                fileID = id.ToString(CultureInfo.InvariantCulture)
            };
            File.WriteAllBytes(Path.Combine(FilesFolder, id + ".bbf"), data);
            File.WriteAllText(Path.Combine(FilesFolder, id + ".json"), _js.Serialize(file));
            _files[id] = file;
            return Reply(new List<FirmwareFile> { file });
        }

        private GatewayReply StartSession(string body)
        {
            var start = _js.Deserialize<Dictionary<string, object>>(body);
            string fileId = Field(start, "fileID");
            string resourceId = Field(start, "resourceID");
            int id;
            FirmwareFile file;
            if (!int.TryParse(fileId, NumberStyles.Integer, CultureInfo.InvariantCulture, out id) || !_files.TryGetValue(id, out file))
            {
                return Fail(404, "GenericFailure", "No firmware file " + fileId);
            }
            int talkgroup;
            if (!int.TryParse(resourceId, NumberStyles.Integer, CultureInfo.InvariantCulture, out talkgroup) || talkgroup <= 0)
            {
                return Fail(400, "GenericFailure", "resourceID must be a talkgroup number");
            }
            if (_sessions.Values.Any(s => s.endedOn == null && s.resourceID == resourceId))
            {
                return new GatewayReply(500, "text/plain", "ResourceID " + resourceId + " already has an active session");
            }

            int sessionId = _sessions.Count == 0 ? 1 : _sessions.Keys.Max() + 1;
            var session = new Session
            {
                filename = file.filename,
                version = file.version,
                firmwareType = file.firmwareType,
                md5Checksum = file.md5checksum,
                uploadTime = file.uploadTime,
                fileID = file.fileID,
                sessionID = sessionId.ToString(CultureInfo.InvariantCulture),
                resourceID = talkgroup.ToString(CultureInfo.InvariantCulture),
                status = "PENDING",
                startedOn = DateTime.Now.ToString(TimeFormat, CultureInfo.InvariantCulture)
            };
            _sessions[sessionId] = session;
            Save(session);
            PutOnAir(session);
            return Reply(new List<Session> { session });
        }

        private GatewayReply StopSession(string sessionId)
        {
            int id;
            Session session;
            if (!int.TryParse(sessionId, NumberStyles.Integer, CultureInfo.InvariantCulture, out id) || !_sessions.TryGetValue(id, out session) || session.endedOn != null)
            {
                return new GatewayReply(404, Json, _js.Serialize(new List<Error> { new Error { errorCode = "GenericFailure", errorString = "No active session " + sessionId } }));
            }
            session.status = "ENDED";
            session.endedOn = DateTime.Now.ToString(TimeFormat, CultureInfo.InvariantCulture);
            Save(session);
            File.Delete(AirFile(session));
            return Reply(new List<Session> { session });
        }

        private void Save(Session session)
        {
            File.WriteAllText(Path.Combine(SessionsFolder, session.sessionID + ".json"), _js.Serialize(session));
        }

        private string AirFile(Session session)
        {
            return Path.Combine(_airFolder, session.resourceID + ".broadcast");
        }

        /// <summary>
        /// The radios hear the broadcast: its talkgroup, version and file.
        /// </summary>
        private void PutOnAir(Session session)
        {
            File.WriteAllLines(AirFile(session), new[]
            {
                "Talkgroup=" + session.resourceID,
                "SessionID=" + session.sessionID,
                "FileID=" + session.fileID,
                "Version=" + session.version,
                "FirmwareType=" + session.firmwareType,
                "StartedOn=" + Time(session.startedOn).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                "File=" + Path.Combine(FilesFolder, session.fileID + ".bbf")
            });
        }

        private GatewayReply Reply<T>(List<T> items)
        {
            return new GatewayReply(200, Json, _js.Serialize(items));
        }

        private GatewayReply Fail(int status, string code, string text)
        {
            return new GatewayReply(status, Json, _js.Serialize(new Error { errorCode = code, errorString = text }));
        }

        private static string Field(Dictionary<string, object> body, string name)
        {
            object value;
            return body != null && body.TryGetValue(name, out value) && value != null ? Convert.ToString(value, CultureInfo.InvariantCulture) : null;
        }

        private static DateTime Time(string text)
        {
            return DateTime.ParseExact(text, TimeFormat, CultureInfo.InvariantCulture);
        }
    }
}
