/*
 * Round-trips the domain types through DataContext on one database built from the current model
 * and shared by the whole class. Most tests save rows through one context and then find each row
 * by its model key through another, so the check is against what the database stored. A second
 * save of a duplicate must raise DbUpdateException, which shows which columns must be unique
 * together. Several tests also require that tables with given names exist.
 */
using System;
using System.IO;
using System.Linq;
using Domain;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Persistence.Tests
{
    public class DataContextTests : IClassFixture<CreatedDatabase>
    {
        /// <summary>
        /// xUnit builds one CreatedDatabase for all tests in this class, so rows from earlier tests
        /// remain; each test uses its own user ids and DPIs so they don't collide.
        /// </summary>
        private readonly CreatedDatabase db;

        public DataContextTests(CreatedDatabase db)
        {
            this.db = db;
        }

        // Each save goes through a new context, so a duplicate key reaches the database.
        private void Save(params object[] rows)
        {
            using var context = db.NewContext();
            context.AddRange(rows);
            context.SaveChanges();
        }

        // Saves the rows, then finds each by its key through a new context.
        private void SaveAndFind(params object[] rows)
        {
            Save(rows);
            using var context = db.NewContext();
            foreach (var row in rows)
            {
                // Takes the values of the primary key properties in model order, the order Find
                // expects, so single and composite keys both work.
                var key = context.Model.FindEntityType(row.GetType()).FindPrimaryKey().Properties
                    .Select(p => p.PropertyInfo.GetValue(row)).ToArray();
                Assert.NotNull(context.Find(row.GetType(), key));
            }
        }

        private void AssertTables(params string[] names)
        {
            // Assert.Subset passes when every given name is among the database's tables; other
            // tables may exist too.
            Assert.Subset(db.Tables().ToHashSet(), names.ToHashSet());
        }

        [Fact]
        public void UserRoleAndTheUsersRoleAreReadBack()
        {
            var user = new AppUser { UserName = "ana" };
            var role = new IdentityRole("Admin");
            // The user-role row refers to both by id, which IdentityUser and IdentityRole set on
            // construction, so all three can be saved in one batch.
            SaveAndFind(user, role, new IdentityUserRole<string> { UserId = user.Id, RoleId = role.Id });

            using var context = db.NewContext();
            Assert.Equal("ana", context.User.Find(user.Id).UserName);
            AssertTables("AspNetUsers", "AspNetRoles", "AspNetUserRoles", "AspNetUserClaims", "AspNetUserLogins", "AspNetUserTokens");
        }

        [Fact]
        public void UserAttendsActivityAndBothSidesReadItBack()
        {
            var user = new AppUser { UserName = "luis" };
            var activity = new Activity();
            // The user and activity are saved through the attendance's navigations; Foto only
            // checks that its own set saves and finds.
            SaveAndFind(new ActivityAttendee { AppUser = user, Activity = activity }, new Foto());

            using var context = db.NewContext();
            // Reads the link from the activity side with Include and ThenInclude; the next
            // assertion reads it from the user side.
            Assert.Equal("luis", context.Activities.Include(a => a.Attendees).ThenInclude(aa => aa.AppUser)
                .Single(a => a.Id == activity.Id).Attendees.Single().AppUser.UserName);
            Assert.Equal(activity.Id, context.Users.Include(u => u.Activities).Single(u => u.Id == user.Id).Activities.Single().ActivityId);
            // An attendance needs an activity that exists.
            Assert.Throws<DbUpdateException>(() => Save(new ActivityAttendee { AppUserId = user.Id, ActivityId = Guid.NewGuid() }));
        }

        [Fact]
        public void PersonaWithTheDpiOfAnotherIsRejected()
        {
            Save(new SGPersona { AppUserId = "u1", DPI = "1234567890101" });

            // Differs from the saved persona only in user id, so the rejection comes from the DPI.
            Assert.Throws<DbUpdateException>(() => Save(new SGPersona { AppUserId = "u2", DPI = "1234567890101" }));
        }

        [Fact]
        public void CuentasKeepTheirCompositeKeys()
        {
            Guid cliente = Guid.NewGuid(), cuenta = Guid.NewGuid();
            // Both CCTCuenta rows share an account under different clients, and both
            // CCTOperacionAutomatica rows differ only in PeriodoInicial, so their keys must span
            // those columns.
            SaveAndFind(new CCTCuenta { IdCliente = cliente, Cuenta = cuenta }, new CCTCuenta { IdCliente = Guid.NewGuid(), Cuenta = cuenta },
                new CCTMovimiento { IdCliente = cliente, Cuenta = cuenta, CodigoTipoTransaccion = 1, NumeroTransaccion = 1 },
                new CCTOperacionAutomatica { IdCliente = "C1", Cuenta = "A1", CodigoTipoTransaccion = "DEP", PeriodoInicial = 202101 },
                new CCTOperacionAutomatica { IdCliente = "C1", Cuenta = "A1", CodigoTipoTransaccion = "DEP", PeriodoInicial = 202102 },
                new CCTTiposTransXTipoCta { CodigoTipoCuenta = "A", CodigoTipoTransaccion = "DEP" },
                new CCTTiposDeCuenta(), new CCTTiposDeDocumento(), new CCTTiposDeTransaccion(), new SGTNacionalidad(),
                new SGTIdentidad(), new SGTComunidad(), new SGTRenglon(), new SGTEntidad(), new SGTAcademica(),
                new SGTEstCivil(), new SGTDepartamento(), new SGTMunicipio(), new CCTPlanCuotas());

            // An exact repeat of the saved movimiento, which must be rejected.
            Assert.Throws<DbUpdateException>(() => Save(
                new CCTMovimiento { IdCliente = cliente, Cuenta = cuenta, CodigoTipoTransaccion = 1, NumeroTransaccion = 1 }));
        }

        [Fact]
        public void CoursesAndPreInscription()
        {
            var edicion = Guid.NewGuid();
            var fecha = new DateTime(2021, 10, 7);
            // The two process rows differ only in CreatedAt, so that column is part of what must
            // be unique.
            SaveAndFind(new CATCursos(), new CATEdiciones(), new CATModulos(), new CATInscripciones(), new CATTRansxCurso(),
                new CATFechaProceso(), new CCTExoneraciones(), new CCTExoneracionesTransXCursos(), new CCTRecibo(),
                new UVEventos(), new UVNotificaciones(), new CATPrerequisitos(), new CATAreasFormacion(),
                new CATCertificacionSolicitud(), new CATCatedraticos(), new Degree(),
                new CATEstudianteProceso { SGPersonaId = "p6", CATEdicionesId = edicion, CreatedAt = fecha },
                new CATEstudianteProceso { SGPersonaId = "p6", CATEdicionesId = edicion, CreatedAt = fecha.AddDays(1) });

            Assert.Throws<DbUpdateException>(() => Save(new CATEstudianteProceso { SGPersonaId = "p6", CATEdicionesId = edicion, CreatedAt = fecha }));
            AssertTables("CAT_Prerequisitos", "CAT_CertificacionSolicitudes", "Diplomas_back");
        }

        [Fact]
        public void OneBlobLinksToTwoRecordsButNotTwiceToOne()
        {
            // The Id is set here because CATFile rows carry the blob as a plain Guid, not a
            // navigation.
            var blob = new FileStorageBlob { Id = Guid.NewGuid() };
            var curso = Guid.NewGuid();
            SaveAndFind(blob, new CATConvenios(), new CATConveniosFiles(), new CATSolicitudConvenio(),
                new CATFile { RecordId = curso, RecordType = "Curso", FileStorageBlob = blob.Id },
                new CATFile { RecordId = Guid.NewGuid(), RecordType = "Convenio", FileStorageBlob = blob.Id });

            // Same record, type and blob as the first link.
            Assert.Throws<DbUpdateException>(() => Save(new CATFile { RecordId = curso, RecordType = "Curso", FileStorageBlob = blob.Id }));
        }

        [Fact]
        public void ReportsReadTheViewAndKeepOneGradePerCourse()
        {
            using (var context = db.NewContext())
            {
                // Runs Reporte_Inscritos.sql from the test output directory through a context of
                // its own before any rows are saved.
                context.Database.ExecuteSqlRaw(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Reporte_Inscritos.sql")));
            }
            var curso = Guid.NewGuid();
            // Only p8 gets a process row; the assertions below tell listed from unlisted DPIs by
            // it.
            Save(new SGPersona { AppUserId = "p8", DPI = "8000000000001" }, new SGPersona { AppUserId = "p9", DPI = "9000000000001" },
                new CATEstudianteProceso { SGPersonaId = "p8", CATEdicionesId = Guid.NewGuid(), CreatedAt = new DateTime(2021, 10, 7) });
            // The same DPI under two courses saves, while the repeat of the first pair below
            // fails.
            SaveAndFind(new VStudentsGrade { Dpi = "8000000000001", CourseId = curso }, new VStudentsGrade { Dpi = "8000000000001", CourseId = Guid.NewGuid() },
                new EntityByRole { UserId = "p8", SGTEntidad = Guid.NewGuid() });

            Assert.Throws<DbUpdateException>(() => Save(new VStudentsGrade { Dpi = "8000000000001", CourseId = curso }));
            using var read = db.NewContext();
            // Reads through a fresh context; p8's DPI must appear, and p9's must not, since p9 has
            // no process row.
            var dpis = read.ReportEnrollment.Select(r => r.DPI).ToList();
            Assert.Contains("8000000000001", dpis);
            Assert.DoesNotContain("9000000000001", dpis);
            AssertTables("VStudentsGrade");
        }

        [Fact]
        public void OtherSetsUnderTheContextsTableNames()
        {
            // Each set must save and be found by key; AssertTables then checks names the schema
            // must contain.
            SaveAndFind(new CATDocumentos(), new CATDocumentosFirmantes(), new CATDocumentosXEstudiantes(),
                new CATDocumentosXFirmantes(), new CCTVoucher(), new RPTPerms(), new RPTPermsRoles(), new RPTPermissions(),
                new RITGalronex(), new CATDelegacion(), new CATCoti(), new SGTDependencia(), new CCTCUR(), new RefreshToken());

            AssertTables("RIBTGalronex", "CATDelegaciones", "Cotizaciones", "SGTDependencias", "CCTCURS", "RefreshToken");
        }
    }
}
