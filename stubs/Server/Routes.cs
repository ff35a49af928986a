// Stands in for the university's API servers: the paths the app's Live services call, and what each one does.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;

namespace briviNex.Server
{
    public partial class ApiServer
    {
        const string BeaconUuid = "B9407F30-F5F8-466E-AFF9-25556B57FE6D";

        void AddRoutes()
        {
            // Sent without keys.
            Post("/api/login", Login, open: true);
            Get("/api/app/currentversions", c => Load("AppVersions.json"), open: true);
            Get("/api/notification/notice/{ref}", c => Load("NoticeboardData.json").AsArray().FirstOrDefault(n => S(n, "Ref") == c["ref"]), open: true);
            Get("/corporate/rest/1.0/api/news", c => Slice(Load("PublicNews.json"), 0, int.TryParse(c.Query["total"], out var total) ? total : 25), open: true);
            foreach (var (path, file) in new[] { ("contacts/faculty", "FacultyContactsData.json"), ("contacts/general", "GeneralContactsData.json"), ("campuses", "CampusInfo.json") })
                Get("/corporate/rest/1.0/api/" + path, c => Load(file), open: true);
            Get("/pcfinder/rest/3.0/api/availability", c => Load("PcFinderData.AllBuildings.json"), open: true);

            // The signed-in user's records: {id}-{file} when there is one, else {file}.
            foreach (var (path, file) in new[]
            {
                ("library", "LibraryData.json"), ("links", "LinksData.json"), ("print", "PrintData.json"), ("moodle", "MoodleCourseList.json"),
                ("contactsummary", "PersonalContactsData.json"), ("rmestates", "RMEstatesData.json"), ("iAsk", "iAskData.json"),
                ("yourcourse", "YourCourse.Dashboard.json"), ("DPA/hasAccess", "DPA.json")
            })
                Get("/api/users/{id}/" + path, c => Own(c["id"], file));
            Get("/api/app/flags", c => Load($"briviNexFeatureFlags_{S(Person(c.User), "PersonType")?.ToLowerInvariant()}.json") ?? Load("briviNexFeatureFlags_student.json"));
            Get("/api/users/{id}", c => (Same(c["id"], c.User) ? Load(c["id"].ToLowerInvariant() + "-UserProfileData.json") : null)
                ?? Load(c["id"].ToLowerInvariant() + "-DirectoryProfileData.json"));
            Get("/api/users/{id}/feed", Feed);
            Get("/api/users/{id}/timetable", Timetable);
            Get("/api/sites/it_help", c => Load("ITHelpData.json"));
            Get("/api/twitter/{name}/feed", c => Load("TwitterFeed.json"));

            // Noticeboard: a removed notice stays off the user's board and feed.
            Get("/api/users/{id}/noticeboard", c => Where(Load("NoticeboardData.json"), n => !Set(c["id"] + "-removed").Contains(S(n, "Ref"))));
            Delete("/api/users/{id}/noticeboard/{notice}", c =>
            {
                var notice = c["notice"];
                var noticeRef = notice.Contains('-') ? notice.Substring(0, notice.LastIndexOf('-')) : notice;
                if (!Load("NoticeboardData.json").AsArray().Any(n => S(n, "Ref") == noticeRef))
                    return null;
                Set(c["id"] + "-removed").Add(noticeRef);
                return notice;
            });

            // Directory and the user's own contacts.
            Get("/api/directory/search", c => Search(Load("DirectorySearchData.json"), c.Query["query"], "DisplayName", "LoginID", "Email", "Department", "JobTitle"));
            Get("/api/library/summon/search", c =>
            {
                var size = int.TryParse(c.Query["numberofresults"], out var n) ? n : 50;
                var page = int.TryParse(c.Query["page"], out var p) ? p : 1;
                var found = Search(Load("SummonSearch.json"), c.Query["query"], "Title", "Authors", "Abstracts", "ContentType");
                return Slice(found, (page - 1) * size, size);
            });
            Post("/api/users/{id}/contacts", c =>
            {
                var loginId = c.Form?["loginId"].ToString().ToLowerInvariant();
                var profile = Load(loginId + "-DirectoryProfileData.json")
                    ?? Load("DirectorySearchData.json").AsArray().FirstOrDefault(n => Same(S(n, "LoginID"), loginId))?.DeepClone();
                var contacts = Own(c["id"], "PersonalContactsData.json").AsArray();
                if (profile == null)
                    return null;
                if (!contacts.Any(n => Same(S(n, "LoginID"), loginId)))
                    contacts.Add(profile);
                return loginId;
            });
            Delete("/api/users/{id}/contacts/{contact}", c =>
            {
                var contacts = Own(c["id"], "PersonalContactsData.json").AsArray();
                var contact = contacts.FirstOrDefault(n => Same(S(n, "LoginID"), c["contact"]));
                return contact != null && contacts.Remove(contact) ? c["contact"] : null;
            });

            // FM helpdesk: the form's lists, and an enquiry posted joins the user's list.
            foreach (var (path, file) in new[]
            {
                ("sites", "SitesData"), ("picklistcategories", "PickListCategories"), ("sites/{x}/buildings", "BuildingsData.{x}"),
                ("buildings/{x}/floors", "FloorsData.{x}"), ("floors/{x}/rooms", "RoomsData.{x}"), ("picklistcategories/{x}/picklistitems", "PickListItems.{x}")
            })
                Get("/api/rmestates/" + path, c => Load($"FMHelpdeskFormData.{file.Replace("{x}", c["x"])}.json") ?? new JsonArray());
            Post("/api/users/{id}/rmestates", FMHelpdeskEnquiry);

            // iAsk: an enquiry posted joins the user's list.
            Post("/api/users/{id}/iAsk", c =>
            {
                var list = Own(c["id"], "iAskData.json").AsArray();
                var enquiry = new JsonObject
                {
                    ["Id"] = (list.Select(n => int.TryParse(S(n, "Id"), out var id) ? id : 0).DefaultIfEmpty(1000).Max() + 1).ToString(),
                    ["Title"] = c.Form?["Title"].ToString(), ["Comment"] = c.Form?["Comment"].ToString(), ["Status"] = "Open",
                    ["CreatedDate"] = Now(), ["ModifiedDate"] = Now(), ["Owner"] = S(Person(c["id"]), "Name"), ["OwnerId"] = c["id"],
                    ["Source"] = "briviNex", ["Items"] = new JsonArray()
                };
                list.Insert(0, enquiry);
                return enquiry;
            });
            Get("/api/users/{id}/iAsk/{enquiry}", c =>
            {
                var listed = Own(c["id"], "iAskData.json").AsArray().FirstOrDefault(n => S(n, "Id") == c["enquiry"]);
                return listed == null ? null : Load($"iAskData.Enquiry.{c["enquiry"]}.json") ?? listed;
            });

            // YourCourse: details, lists, searches, and bookmarks on the user's dashboard.
            Bookmarks("courses/{key}", "Courses", c => Load($"YourCourse.CourseDetail.{c["key"]}.json"), (n, c) => Same(S(n, "Code"), c["key"]));
            Bookmarks("modules/{key}", "Modules", c => Load($"YourCourse.ModuleDetail.{c["key"]}.json"), (n, c) => Same(S(n, "Id"), c["key"])
                && (string.IsNullOrEmpty(c.Query["occurrence"]) || Same(S(n, "Occurrence"), c.Query["occurrence"]))
                && (string.IsNullOrEmpty(c.Query["periodslot"]) || Same(S(n, "PeriodSlot"), c.Query["periodslot"])));
            Bookmarks("students/{key}", "Students", c => Load($"YourCourse.StudentDetail.{c["key"]}.json"), (n, c) => S(n, "Id") == c["key"]);
            Get("/api/users/{id}/yourcourse/courses/{key}/modules", c => Where(Load("YourCourse.ModuleList.json"), n => Same(S(n, "CourseCode"), c["key"])));
            Get("/api/users/{id}/yourcourse/courses/{key}/students", c => Where(Load("YourCourse.StudentList.json"), n =>
                new[] { ("yearOption", "Year"), ("attendanceModeOption", "AttendanceMode"), ("occurrencesOption", "Occurrence") }
                    .All(f => string.IsNullOrEmpty(c.Query[f.Item1]) || Same(S(n, f.Item2), c.Query[f.Item1]))));
            // A module's students: those on the registers of its sessions (of the occurrence and period slot asked for).
            Get("/api/users/{id}/yourcourse/modules/{key}/students", c => Where(Load("YourCourse.StudentList.json"), n => Sessions().AsArray().Any(s =>
                s["Session"]["Groupings"].AsArray().Any(g => Same(S(g, "ModuleCode"), c["key"])
                    && (string.IsNullOrEmpty(c.Query["occurrence"]) || Same(S(g, "OccurrenceCode"), c.Query["occurrence"]))
                    && (string.IsNullOrEmpty(c.Query["periodslot"]) || Same(S(g, "PeriodSlot"), c.Query["periodslot"])))
                && s["StudentAttendances"].AsArray().Any(a => S(a, "StudentId") == S(n, "Id")))));
            foreach (var (kind, file, fields) in new[]
            {
                ("courses", "CourseSearchResults", new[] { "Code", "Title" }), ("modules", "ModuleSearchResults", new[] { "Code", "Title" }),
                ("students", "StudentSearchResults", new[] { "Id", "Name", "Email" })
            })
                Get($"/api/yourcourse/{kind}/search", c => Search(Load($"YourCourse.{file}.json"), c.Query["query"],
                    Same(c.Query["searchbyid"], "True") ? fields.Take(1).ToArray() : fields));

            // DPA and the competition.
            Put("/api/users/{id}/DPA/accept", c =>
            {
                var dpa = Own(c["id"], "DPA.json");
                if (dpa == null)
                    return null;
                dpa["AcceptedPolicy"] = true;
                return "accepted";
            });
            Post("/api/Competition/AddEntry", c => Set("competition").Add(c.User) ? "entered" : new Reply(409, "already entered"));

            // SAM attendance: sessions and their registers, kept for everyone; submitted marks and beacons seen change them.
            Get("/api/v1/staff/sessions", c => Sessions());
            Get("/api/v1/staff/{id}/sessions/{ref}", c => Session(c["ref"])?["StudentAttendances"]);
            Post("/api/v1/staff/{id}/sessions", SubmitAttendances);
            Get("/api/v1/search/students/{query}", c => Search(Load("SAM.StudentSearch.json"), c["query"], "Forename", "Surname", "StudentId", "NetworkId"));
            Get("/api/v1/staff/{id}/sessions/{ref}/beacon", c => Session(c["ref"]) == null ? null : new JsonObject
            {
                ["SessionRef"] = c["ref"], ["UUID"] = BeaconUuid, ["Major"] = 1,
                ["Minor"] = Sessions().AsArray().IndexOf(Session(c["ref"])) + 1
            });
            Get("/api/v1/beacons/uuids", c => new JsonArray(BeaconUuid));
            Post("/api/v1/beacons", BeaconSeen);
        }

        JsonNode Feed(Call c)
        {
            var feed = Load(c["id"].ToLowerInvariant() + "-YourDayData.json") ?? Load("YourDayData.json");
            var removed = Set(c["id"] + "-removed");
            feed["UrgentNotices"] = Where(feed["UrgentNotices"] ?? new JsonArray(), n => !removed.Contains(S(n, "Ref")));
            Redate((feed["TodayItems"]?.AsArray() ?? new JsonArray()).Concat(feed["UpcomingItems"]?.AsArray() ?? new JsonArray()), "Start", "yyyy-MM-dd'T'HH:mm:ss");
            return feed;
        }

        /// <summary>The week's timetable (Timetable.json is Monday ... Timetable5.json Friday) on each weekday from start to end.</summary>
        object Timetable(Call c)
        {
            if (!DateTime.TryParseExact(c.Query["start"], "dd-MM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var start)
                || !DateTime.TryParseExact(c.Query["end"], "dd-MM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var end))
                return new Reply(400, "start and end must be dd-MM-yyyy");
            var timetable = Load("Timetable.json");
            var events = new JsonArray();
            for (var day = start; day <= end; day = day.AddDays(1))
            {
                var weekday = (int)day.DayOfWeek;
                if (weekday < 1 || weekday > 5)
                    continue;
                foreach (var item in Load(weekday == 1 ? "Timetable.json" : $"Timetable{weekday}.json")["Events"].AsArray().Select(n => n.DeepClone()))
                {
                    foreach (var field in new[] { "StartTime", "EndTime" })
                        item[field] = day.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + S(item, field).Substring(10);
                    events.Add(item);
                }
            }
            timetable["Events"] = events;
            return timetable;
        }

        object FMHelpdeskEnquiry(Call c)
        {
            string Field(string name) => c.Form?[name].ToString();
            JsonNode Find(JsonNode list, string idField, string id) => list?.AsArray().FirstOrDefault(n => S(n, idField) == id);
            var site = Find(Load("FMHelpdeskFormData.SitesData.json"), "SiteID", Field("SiteId"));
            var building = Find(Load($"FMHelpdeskFormData.BuildingsData.{Field("SiteId")}.json"), "BuildingID", Field("BuildingId"));
            var floor = Find(Load($"FMHelpdeskFormData.FloorsData.{Field("BuildingId")}.json"), "FloorID", Field("FloorId"));
            var room = Find(Load($"FMHelpdeskFormData.RoomsData.{Field("FloorId")}.json"), "RoomID", Field("RoomId"));
            var (category, item) = Load("FMHelpdeskFormData.PickListCategories.json").AsArray()
                .Select(n => (n, Find(Load($"FMHelpdeskFormData.PickListItems.{S(n, "PickListCategoryID")}.json"), "PickListItemID", Field("PickListItemId"))))
                .FirstOrDefault(pair => pair.Item2 != null);
            if (site == null || building == null || item == null || string.IsNullOrWhiteSpace(Field("FaultDescription")))
                return new Reply(400, "a site, a building, a fault and a description are needed");

            var list = Own(c["id"], "RMEstatesData.json").AsArray();
            int? Number(string name) => int.TryParse(Field(name), out var n) ? n : null;
            list.Insert(0, new JsonObject
            {
                ["Id"] = "RM-" + (48300 + list.Count), ["Title"] = $"{S(item, "Description")} - {S(room, "Code") ?? S(building, "Description")}",
                ["Fault"] = S(item, "Description"), ["FaultDetails"] = Field("FaultDescription"),
                ["Site"] = S(site, "Description"), ["SiteID"] = Number("SiteId"), ["Building"] = S(building, "Description"), ["BuildingID"] = Number("BuildingId"),
                ["Floor"] = S(floor, "Description"), ["FloorID"] = Number("FloorId"), ["Room"] = S(room, "Description"), ["RoomID"] = Number("RoomId"),
                ["PickListCategory"] = S(category, "Description"), ["PickListCategoryID"] = int.Parse(S(category, "PickListCategoryID")),
                ["PickListItem"] = S(item, "Description"), ["PickListItemID"] = Number("PickListItemId"), ["Comment"] = Field("FaultDescription"),
                ["Source"] = "briviNex", ["OwnerId"] = c["id"], ["Owner"] = S(Person(c["id"]), "Name"), ["Status"] = "Logged", ["StatusID"] = 1,
                ["IsOpen"] = true, ["Priority"] = "Normal", ["Type"] = "Reactive", ["CreatedDate"] = Now(), ["ModifiedDate"] = Now()
            });
            return new JsonObject
            {
                ["SiteId"] = Number("SiteId"), ["BuildingId"] = Number("BuildingId"), ["FloorId"] = Number("FloorId"), ["RoomId"] = Number("RoomId"),
                ["FaultDescription"] = Field("FaultDescription"), ["PickListItemId"] = Number("PickListItemId")
            };
        }

        /// <summary>GET shows the record (Bookmarked if it is on the dashboard), POST puts it on the user's dashboard, DELETE takes it off.</summary>
        void Bookmarks(string path, string list, Func<Call, JsonNode> detail, Func<JsonNode, Call, bool> same)
        {
            JsonArray Dashboard(Call c) => Own(c["id"], "YourCourse.Dashboard.json")[list].AsArray();
            Get("/api/users/{id}/yourcourse/" + path, c =>
            {
                var record = detail(c);
                if (record != null)
                    record["Bookmarked"] = Dashboard(c).Any(n => same(n, c));
                return record;
            });
            Post("/api/users/{id}/yourcourse/" + path, c =>
            {
                var record = detail(c);
                if (record == null)
                    return null;
                record["Bookmarked"] = true;
                if (!Dashboard(c).Any(n => same(n, c)))
                    Dashboard(c).Add(record.DeepClone());
                return record;
            });
            Delete("/api/users/{id}/yourcourse/" + path, c =>
            {
                var record = Dashboard(c).FirstOrDefault(n => same(n, c));
                return record != null && Dashboard(c).Remove(record) ? c["key"] : null;
            });
        }

        JsonNode Sessions() => Kept("SAM.Sessions", () =>
        {
            var sessions = Load("SAM.Sessions.json");
            Redate(sessions.AsArray().Select(s => s["Session"]), "When", "dd/MM/yyyy HH:mm");
            return sessions;
        });

        JsonNode Session(string sessionRef) => Sessions().AsArray().FirstOrDefault(s => S(s["Session"], "SessionRef") == sessionRef);

        /// <summary>Marks [{StudentId, SessionId, Status}] on the registers (a known student not on one is added) and gives the marks back.</summary>
        object SubmitAttendances(Call c)
        {
            JsonArray marks;
            try
            {
                marks = JsonNode.Parse(c.Body ?? "")?.AsArray();
            }
            catch (Exception)
            {
                return new Reply(400, "a JSON list of attendances is needed");
            }
            var result = new JsonArray();
            foreach (var mark in marks ?? new JsonArray())
            {
                var register = Session(S(mark, "SessionId"))?["StudentAttendances"]?.AsArray();
                if (register == null)
                    continue;
                var attendance = register.FirstOrDefault(a => S(a, "StudentId") == S(mark, "StudentId"));
                if (attendance == null)
                {
                    var student = Load("SAM.StudentSearch.json").AsArray().FirstOrDefault(s => S(s, "StudentId") == S(mark, "StudentId"));
                    if (student == null)
                        continue;
                    register.Add(attendance = new JsonObject
                    {
                        ["SessionRef"] = S(mark, "SessionId"), ["AttendanceRef"] = $"A-{S(mark, "SessionId")}-{S(mark, "StudentId")}",
                        ["StudentId"] = S(mark, "StudentId"), ["Forename"] = S(student, "Forename"), ["Surname"] = S(student, "Surname"),
                        ["PhotoImage"] = S(student, "PhotoLocation")
                    });
                }
                attendance["AttendanceStatus"] = S(mark, "Status");
                result.Add(attendance.DeepClone());
            }
            return result;
        }

        /// <summary>A student's phone saw a session's beacon: the student is marked present on that session's register.</summary>
        object BeaconSeen(Call c)
        {
            var sessions = Sessions().AsArray();
            var minor = int.TryParse(c.Form?["Minor"].ToString(), out var m) ? m : 0;
            if (!Same(c.Form?["UUID"].ToString(), BeaconUuid) || c.Form?["Major"].ToString() != "1" || minor < 1 || minor > sessions.Count)
                return null;
            var session = sessions[minor - 1];
            var studentId = S(Load(c.User + "-UserProfileData.json"), "SID");
            var attendance = session["StudentAttendances"].AsArray().FirstOrDefault(a => S(a, "StudentId") == studentId);
            if (attendance != null)
                attendance["AttendanceStatus"] = "Present";
            return new JsonObject
            {
                ["ExpiryTime"] = DateTime.Now.AddMinutes(10).ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture),
                ["SessionName"] = S(session["Session"], "Title"), ["SessionRef"] = S(session["Session"], "SessionRef")
            };
        }
    }
}
