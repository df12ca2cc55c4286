/*
 * Exercises the AI database classes against the fixture's temp folder: the per-test custom-group
 * files, the patients file, and the copied AI_Groups.sdf. One test fills AI_Groups.sdf with rows
 * by plain SQL and reads them back through the group and article readers. Each test wraps its
 * calls in a DialogCloser and compares the texts it gathered with the message boxes the case
 * expects, usually none.
 */
using System.Data.SqlServerCe;
using System.Linq;
using AI;
using Xunit;

namespace Tests.AI
{
    [Collection("AI")]
    public class DatabaseTests
    {
        private readonly AIFixture _fixture;

        public DatabaseTests(AIFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void CustomGroups_InsertUpdateReadByTestAndAgeGroup_Delete()
        {
            using (var closer = new DialogCloser())
            {
                var db = new AICustomGroupsDB_Wmt();
                db.CreateDatabase();
                // Seven means and seven SDs; the last SD is NaN.
                double[] means = { 95, 94, 93, 80, 70, 50, 45 };
                double[] sds = { 5, 6, 7, 10, 15, 20, double.NaN };

                Assert.True(db.InsertCustomGroup("WMT", "Adults A", means, sds, true));
                Assert.True(db.InsertCustomGroup("WMT", "Children B", means, sds, false));
                // This name differs from an existing one only in case, and the insert must fail;
                // the single error text checked further down is expected from it.
                Assert.False(db.InsertCustomGroup("WMT", "adults a", means, sds, true));
                Assert.True(db.UpdateCustomGroup("WMT", "Children B", new double[] { 90, 90, 90, 70, 60, 40, 35 },
                                                 new double[] { 5, 6, 7, 10, 15, double.NaN, double.NaN }, false));

                // The test name is passed as "Wmt" here after inserting with "WMT", so lookups
                // must not depend on its case.
                var adults = db.GetGroups("Wmt", AISharedDB.AdultsOrChildren.Adults, false);
                var children = db.GetGroups("Wmt", AISharedDB.AdultsOrChildren.Children, false);
                Assert.Equal(new[] { "Adults A" }, adults.Select(g => g.Title));
                Assert.IsType<CompGroupWmt>(children.Single());
                // 60 is the fifth mean of the updated values, not the 70 inserted first.
                Assert.Equal(60, children.Single().Means[4]);
                Assert.True(double.IsNaN(children.Single().StdDevs[5]));
                // A group missing an SD the graph needs is left out when asked.
                Assert.Equal("Adults A", db.GetGroups("Wmt", AISharedDB.AdultsOrChildren.Both, true).Single().Title);
                // The MSVT store holds none of the WMT groups.
                Assert.Empty(new AICustomGroupsDB_Msvt().GetGroups("Msvt", AISharedDB.AdultsOrChildren.Both, false));

                Assert.True(db.DeleteCustomGroup("Wmt", "Adults A"));
                Assert.Null(db.GetGroupByName("Wmt", "Adults A"));
                Assert.Equal(new[] { "Error creating custom group" }, closer.Texts);

                // An existing file is opened and upgraded, and the IsAdult columns it already has
                // are left alone without a message.
                new AICustomGroupsDB_Mci().CreateDatabase();
                Assert.Single(closer.Texts);
            }
        }

        [Fact]
        public void InterpretedPatients_AddedNameIsFound_NewNameIsNot()
        {
            using (var closer = new DialogCloser())
            {
                // Each later call opens its own connection, and the test closes every connection
                // it opens itself before the next step.
                AIPatientsDB.CreateDatabase();
                AIPatientsDB.AddPatientInterpreted("Jane", "Doe", AIPatientsDB.tableInterpretedName);
                SqlCeConnection conn = AIPatientsDB.OpenConnection();
                Assert.True(AIPatientsDB.CheckIfTableExists(conn, "Interpreted"));
                Assert.False(AIPatientsDB.CheckIfTableExists(conn, "Nothing"));
                Assert.True(AIPatientsDB.IsNameInDB("Jane", "Doe", AIPatientsDB.tableInterpretedName, conn));
                Assert.False(AIPatientsDB.IsNameInDB("John", "Doe", AIPatientsDB.tableInterpretedName, conn));
                conn.Close();

                AIPatientsDB.AddPatient("Jane", "Doe", "WMT", "PATIENTS");
                // Jane now has WMT and NV-MSVT. With TestsCompleted ordered MCI, MSVT, NV-MSVT,
                // WMT, this gives false, false, true, true.
                AIPatientsDB.UpdatePatient("Jane", "Doe", "NV-MSVT", "PATIENTS");
                AIPatientsDB.AddPatient("Jim", "Doe", "MCI", "PATIENTS");
                // The first name passed is left out, so among the Doe rows only Jim's remains.
                var same = AIPatientsDB.GetSameLastNames("PATIENTS", "Doe", "Jane");
                Assert.Equal("Jim", ((Patient)same.Cast<Patient>().Single()).FirstName);
                conn = AIPatientsDB.OpenConnection();
                // The first row is expected to be Jane's, the patient added first.
                var jane = (Patient)AIPatientsDB.GetPatientNames("PATIENTS", conn).Rows[0]["TypePatient"];
                conn.Close();
                Assert.Equal(new[] { false, false, true, true }, jane.TestsCompleted);
                Assert.Empty(closer.Texts);
            }
        }

        [Fact]
        public void StandardCategorizedAndArticleGroups_AreReadFromAIGroups()
        {
            Resources.InitializeImageList();
            var conn = new SqlCeConnection(string.Format("Data Source = {0}\\AI_Groups.sdf", _fixture.Folder));
            conn.Open();
            // Category 2 hangs under category 1. Group 1 is a standard adult group with no
            // category. Group 2 sits in Sub, is not standard, is for children and has no FR SD.
            // The article row points at article 7.
            foreach (string sql in new[]
            {
                "INSERT INTO Categories (Id, Title, ParentId, NodeOrder, Test) VALUES (1, 'Root', NULL, 1, 'MSVT'), (2, 'Sub', 1, 1, 'MSVT')",
                "INSERT INTO MSVT_Groups (Id, CategoryId, NodeText, NodeOrder, IsStandard, IsAdult, IR, IR_Dev, DR, DR_Dev, CNS, CNS_Dev, PA, PA_Dev, FR, FR_Dev) VALUES " +
                "(1, NULL, 'Standard', 1, 'Y', 'Y', 99, 1, 98, 2, 97, 3, 90, 5, 60, 10), (2, 2, 'In Sub', 1, 'N', 'N', 80, 1, 80, 2, 80, 3, 70, 5, 50, NULL)",
                "INSERT INTO Articles (Id, Authors, Title, Publication, MSVT) VALUES (7, 'Author A', 'A title', 'A journal', 'Y')",
                "INSERT INTO MSVT_Articles (Id, ParentId, NodeText, NodeOrder, IsAdult, IR, IR_Dev, DR, DR_Dev, CNS, CNS_Dev, PA, PA_Dev, FR, FR_Dev) VALUES " +
                "(1, 7, 'Article group', 1, 'Y', 95, 5, 95, 5, 95, 5, 85, 10, 55, 15)"
            })
            {
                new SqlCeCommand(sql, conn).ExecuteNonQuery();
            }
            conn.Close();

            using (var closer = new DialogCloser())
            {
                var groupsDB = new AIGroupsDB_Msvt();
                CompGroup standard = groupsDB.GetStandardGroups("MSVT").Single();
                // Means run IR, DR, CNS, PA, FR, taken from the row's plain columns.
                Assert.Equal(new double[] { 99, 98, 97, 90, 60 }, standard.Means);
                Assert.Equal("Standard Comparison Groups", standard.WhichDB);

                CompGroupCategory root = groupsDB.GetCategorizedGroups("MSVT", AISharedDB.AdultsOrChildren.Both, false).Single();
                Assert.Equal("Sub", root.SubCategories.Single().Title);
                Assert.Equal("In Sub", root.CompGroups.Single().Title);
                // Asking for children with complete SDs finds nothing: group 2 is the only
                // children's group and its FR_Dev is NULL.
                Assert.Empty(groupsDB.GetAllGroups("MSVT", AISharedDB.AdultsOrChildren.Children, true));
                // Only the standard group is marked IsAdult 'Y', so the adults' list holds it
                // alone.
                Assert.Equal("Standard", groupsDB.GetAllGroups("MSVT", AISharedDB.AdultsOrChildren.Adults, false).Single().Title);

                var articlesDB = new AIArticleGroupsDB_Msvt();
                Article article = articlesDB.GetArticles("MSVT").Single();
                Assert.Equal("Author A", article.Authors);
                CompGroup articleGroup = articlesDB.GetChildNodeGroups("MSVT", article, AISharedDB.AdultsOrChildren.Adults, true).Single();
                Assert.Equal("Article group", articleGroup.Title);
                // The SDs come from the _Dev columns in the same order: 5, 5, 5, 10 and 15.
                Assert.Equal(new double[] { 5, 5, 5, 10, 15 }, articleGroup.StdDevs);
                Assert.Empty(closer.Texts);
            }
        }

        [Fact]
        public void MciScore_ReadsItsScalesFromAIGroups()
        {
            using (var closer = new DialogCloser())
            {
                // Nine scale values. NIP is the second, 40, and the mean of all nine is 360 / 9 =
                // 40.
                var score = new MciScore(50, 40, 30, 20, 10, 0, 60, 70, 80);
                Assert.Equal("Numeric Information Problems", score.NIP_Scale.Name);
                Assert.Equal(40, score.NIP);
                Assert.Equal(40, score.MeanAllScales);
                Assert.Equal(new double[] { 50, 40, 30, 20, 10, 0, 60, 70, 80 }, score.MeanScaleValues);
                // Scale names come from AI_Groups, looked up by scale ID.
                Assert.Equal("Amnesia for Antisocial Behavior", new AIGroupsDB_Mci().GetMciScaleNameByID(9));
                Assert.Empty(closer.Texts);
            }
        }
    }
}
