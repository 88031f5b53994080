/*
 * An Entity Framework Core context built on ASP.NET Core Identity that exposes the application's
 * entity sets, such as accounts and movements, courses and enrolments, agreements, documents,
 * permissions and tokens, and describes how they map to the database. Entity Framework calls
 * OnModelCreating once when it builds the model. There the Identity base configuration runs first,
 * and then the code declares primary and composite keys, an alternate key, the two sides of the
 * attendee link between users and activities, and table or view names that replace the default
 * names.
 */
using Domain;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace Persistence
{
    /// <summary>
    /// Inheriting IdentityDbContext&lt;AppUser&gt; adds the Identity users, roles, claims, logins
    /// and tokens sets, with AppUser as the user entity.
    /// </summary>
    public class DataContext : IdentityDbContext<AppUser>
    {
        /// <summary>
        /// The options, including the provider and connection string, are built by the caller and
        /// passed unchanged to the base context.
        /// </summary>
        public DataContext(DbContextOptions options) : base(options) 
        {
           
        }
        #region Core
        /// <summary>
        /// Each DbSet adds its entity type to the model, and by convention its table is named after
        /// the property, not the type, unless OnModelCreating sets ToTable.
        /// </summary>
        public DbSet<Activity> Activities { get; set; }
        public DbSet<ActivityAttendee> ActivityAttendees { get; set; }
        public DbSet<Foto> Fotos { get; set; }
        public DbSet<SGPersona> SGPersona { get; set; }

        #endregion

        #region Cuentas
        // cuentas y corrientes
        public DbSet<CCTTiposDeCuenta> CCTTiposDeCuenta { get; set; }
        public DbSet<CCTCuenta> CCTCuenta { get; set; }
        public DbSet<CCTMovimiento> CCTMovimiento { get; set; }
        public DbSet<CCTOperacionAutomatica> CCTOperacionAutomatica { get; set; }
        public DbSet<CCTTiposDeDocumento> CCTTiposDeDocumento { get; set; }
        public DbSet<CCTTiposDeTransaccion> CCTTiposDeTransaccion { get; set; }
        public DbSet<CCTTiposTransXTipoCta> CCTTiposTransXTipoCta { get; set; }
        public DbSet<SGTNacionalidad> SGTNacionalidad { get; set; }
        public DbSet<SGTIdentidad> SGTIdentidad { get; set; }
        public DbSet<SGTComunidad> SGTComunidad { get; set; }
        public DbSet<SGTRenglon> SGTRenglon { get; set; }
        public DbSet<SGTEntidad> SGTEntidad { get; set; }
        public DbSet<SGTAcademica> SGTAcademica { get; set; }
        public DbSet<SGTEstCivil> SGTEstCivil { get; set; }
        public DbSet<SGTDepartamento> SGTDepartamento { get; set; }
        public DbSet<SGTMunicipio> SGTMunicipio { get; set; }
        public DbSet<CCTPlanCuotas> CCTPlanCuotas { get; set; }
        #endregion

        #region Pre Inscripcion
        public DbSet<CATModulos> CATModulos { get; set; }
        public DbSet<CATEdiciones> CATEdiciones { get; set; }
        public DbSet<CATCursos> CATCursos { get; set; }
        public DbSet<CATInscripciones> CATInscripciones { get; set; }
        public DbSet<CCTExoneraciones> CCTExoneraciones { get; set; }
        public DbSet<UVEventos> UVEventos { get; set; }
        public DbSet<UVNotificaciones> UVNotificaciones { get; set; }
        public DbSet<CCTRecibo> CCTRecibo { get; set; }
        #endregion

        #region Sucursales
        /// <summary>
        /// The Identity base already maps AppUser to AspNetUsers, so this set queries the same
        /// table as the inherited Users set.
        /// </summary>
        public DbSet<AppUser> User { get; set; }
        /// <summary>
        /// With no ToTable call, this table name defaults to the property name RIBTGalronex rather
        /// than the type name RITGalronex.
        /// </summary>
        public DbSet<RITGalronex> RIBTGalronex { get; set; }
        public DbSet<RPTPermissions> RPTPermissions { get; set; }
        public DbSet<CATTRansxCurso> CATTRansxCurso { get; set; }
        public DbSet<CCTExoneracionesTransXCursos> CCTExoneracionesTransXCursos { get; set; }
        #endregion
    
        #region Convenios
        public DbSet<CATConvenios> CATConvenios { get; set; }
        public DbSet<CATConveniosFiles> CATConveniosFiles { get; set; }
        public DbSet<FileStorageBlob> FileStorageBlobs { get; set; }
        public DbSet<CATFile> CATFiles { get; set; }
        #endregion

        #region DocumentosSAAE
        public DbSet<CATDocumentosXEstudiantes> CATDocumentosXEstudiantes { get; set; }
        public DbSet<CATDocumentos> CATDocumentos { get; set; }
        public DbSet<CATDocumentosFirmantes> CATDocumentosFirmantes { get; set; }
        public DbSet<CATDocumentosXFirmantes> CATDocumentosXFirmantes { get; set; }
        #endregion


        #region Voucher
        public DbSet<CCTVoucher> CCTVoucher { get; set; }
        #endregion

        #region Permisos
        public DbSet<RPTPerms> RPTPerms { get; set; }
        public DbSet<RPTPermsRoles> RPTPermsRoles { get; set; }
        #endregion
        public DbSet<CATCatedraticos> CATCatedraticos { get; set; }

        /// <summary>
        /// Rows come from a database view configured in OnModelCreating, so they are read-only.
        /// </summary>
        public DbSet<ReportEnrollment> ReportEnrollment { get; set; }

        public DbSet<CATFechaProceso> CATFechaProceso { get; set; }
        public DbSet<CATEstudianteProceso> CATEstudianteProceso { get; set; }

        public DbSet<VStudentsGrade> VStudentsGrades { get; set; }

        public DbSet<CATDelegacion> Delegaciones { get; set; }

        #region cotizaciones
        public DbSet<CATCoti> Cotizaciones { get; set; }
        #endregion

        // : 20/09/2022
        public DbSet<SGTDependencia> SGTDependencias { get; set; }
        // : 17/10/2022
        public DbSet<CATSolicitudConvenio> CATSolicitudConvenios { get; set; }

        //: 19/01/2023 --Vistas
        public DbSet<EntityByRole> EntityByRole { get; set; }

        //: 19/01/2023
        public DbSet<CCTCUR> CCTCURS { get; set; }

        //: 07/02/2023 Diplomas
        public DbSet<Degree> Diplomas_back { get; set; }

        // : 13/02/2023
        public DbSet<CATAreasFormacion> CATAreasFormacion { get; set; }
        public DbSet<CATCertificacionSolicitud> CATCertificacionSolicitudes { get; set; }

        // : 25/07/2024
        public DbSet<CATPrerequisitos> CATPrerequisitos { get; set; }

        //:24/04/2025
        public DbSet<RefreshToken> RefreshTokens { get; set; }

        /// <summary>
        /// Key and mapping rules for entities whose keys or table names cannot be found by
        /// convention; these calls must all run inside this method.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder builder)
        {
            // Must run first: it configures the Identity entities' keys, indexes and AspNet* table
            // names. Without it, entities such as IdentityUserLogin have no key and model building
            // fails.
            base.OnModelCreating(builder);
            //trying to create relac many to many
            builder.Entity<ActivityAttendee>(x => x.HasKey(aa => new {aa.AppUserId, aa.ActivityId }));
            // Together with the composite key above, this and the Activity relationship below make
            // ActivityAttendee a join row between users and activities. A user can attend a given
            // activity only once, and inserting the same pair again violates the key.
            builder.Entity<ActivityAttendee>()
                .HasOne(u => u.AppUser)
                .WithMany(a => a.Activities)
                .HasForeignKey(aa => aa.AppUserId);

            // One row per user and entity pair; the same user may appear once for each SGTEntidad
            // value.
            builder.Entity<EntityByRole>()
            .HasKey(k => new { k.UserId, k.SGTEntidad });


            // The activity side of the join: AppUser.Activities and Activity.Attendees both hold
            // ActivityAttendee rows, not the other entity directly.
            builder.Entity<ActivityAttendee>()
                .HasOne(u => u.Activity)
                .WithMany(a => a.Attendees)
                .HasForeignKey(aa => aa.ActivityId);

            // An anonymous type with one member gives a single-property key, the same as HasKey(aa
            // => aa.Id).
            builder.Entity<Foto>(x => x.HasKey(aa => new { aa.Id }));

            //llave unica de persona
            builder.Entity<SGPersona>().HasKey(c => c.AppUserId).HasName("Llave unica User ID"); 
            //Significa que la llave para esta tabla tiene que ser unica, no duplicada. como persona es el punto de partida para crear la persona que deber ser unica, no se puede duplicar personas. 
            builder.Entity<CATEstudianteProceso>().HasKey(c => new { c.SGPersonaId, c.CATEdicionesId, c.CreatedAt });

            // Clave principal, es decir el id es la clave principal
            builder.Entity<CCTCUR>().HasKey(c => c.Id);

            // With AppUserId as primary key, each user has at most one persona, and this alternate
            // key also makes DPI required and unique. Entity Framework will not let a saved
            // persona's DPI be modified, because it is part of a key.
            builder.Entity<SGPersona>().HasAlternateKey(a => a.DPI).HasName("Llave unica DPI");

            builder.Entity<CCTPlanCuotas>().HasKey(c => new { c.Id });

            builder.Entity<CCTExoneraciones>().HasKey(c => new { c.Idcontrol });

            // An account number is unique only per client: (IdCliente 5, Cuenta 1) and (IdCliente
            // 6, Cuenta 1) can both exist.
            builder.Entity<CCTCuenta>().HasKey(c => new { c.IdCliente, c.Cuenta }); // llave primaria

            // The movement key extends the account key, so a transaction number only has to be
            // unique within one client, account and transaction type.
            builder.Entity<CCTMovimiento>().HasKey(c => new
            {
                c.IdCliente,
                c.Cuenta,
                c.CodigoTipoTransaccion,
                c.NumeroTransaccion
            }); // llave primaria

            // One automatic operation per account, transaction type and starting period; the same
            // operation type can be scheduled again from a different PeriodoInicial.
            builder.Entity<CCTOperacionAutomatica>().HasKey(c => new
            {
                c.IdCliente,
                c.Cuenta,
                c.CodigoTipoTransaccion,
                c.PeriodoInicial
            }); // llave primaria

            // Links account types to the transaction types they accept, one row per pair.
            builder.Entity<CCTTiposTransXTipoCta>()
               .HasKey(c => new { c.CodigoTipoCuenta, c.CodigoTipoTransaccion }); // llave primaria

            // : Recibo
            builder.Entity<CCTRecibo>().HasKey(c => new { c.Id_Recibo });

            // CATCursos
            builder.Entity<CATCursos>(x => x.HasKey(aa => new { aa.Id }));
            builder.Entity<CATFechaProceso>(x => x.HasKey(aa => new { aa.Id }));
            builder.Entity<CATModulos>(x => x.HasKey(bb => new { bb.Id }));
            builder.Entity<CATEdiciones>(x => x.HasKey(cc => new { cc.Id }));
            builder.Entity<CATInscripciones>(x => x.HasKey(dd => new { dd.Id }));
            builder.Entity<CATTRansxCurso>(x => x.HasKey(dd => new { dd.Id }));


            builder.Entity<AppUser>();
            // Restates the Id key that the Identity base already sets for roles.
            builder.Entity<IdentityRole>().HasKey(x => x.Id);

            //: 11/09/2023 > nueva relacion
            builder.Entity<RITGalronex>().HasKey(c => new { c.Id });

            //: 18/10/2023
            builder.Entity<RPTPermissions>().HasKey(x => new { x.Id });

            //: 31/10/2023
            builder.Entity<CCTExoneracionesTransXCursos>().HasKey(x => new { x.Id });

            //: 02/07/2024 CATConvenios
            builder.Entity<CATConvenios>().HasKey(x => new { x.Id });

            //: 23/08/2024 CATCoti
            builder.Entity<CATCoti>().HasKey(x => new { x.Id });

            // documentos SAAE
            builder.Entity<CATDocumentosXEstudiantes>().HasKey(x => new { x.Id });
            builder.Entity<CATDocumentos>().HasKey(x => new { x.Id });
            builder.Entity<CATDocumentosFirmantes>().HasKey(x => new { x.Id });
            builder.Entity<CATDocumentosXFirmantes>().HasKey(x => new { x.Id });


            //:15/11/2024 CCTVoucher
            builder.Entity<CCTVoucher>().HasKey(x => new { x.Id });

            //: 13/12/2024 RPTPerms
            builder.Entity<RPTPerms>().HasKey(x => new { x.Id });
            builder.Entity<RPTPermsRoles>().HasKey(x => new { x.Id });

            //: 01/02/2025 CATCatedraticos
            builder.Entity<CATCatedraticos>().HasKey(x => new { x.Id });

            //: 03/02/2025 CATConveniosFiles
            builder.Entity<CATConveniosFiles>().HasKey(x => new { x.Id });

            //: 11/02/2025 File and Blob para Cursos y Convenios

            builder.Entity<FileStorageBlob>().HasKey(x => new { x.Id });
            // A file row is identified by the record it belongs to, that record's type and the
            // blob. The same RecordId may appear under different RecordType values, and one record
            // may have several blobs.
            builder.Entity<CATFile>().HasKey(x => new { x.RecordId, x.RecordType, x.FileStorageBlob });

            //: Solicitudes de Convenios 
            builder.Entity<CATSolicitudConvenio>().HasKey(x => new { x.Id });

            // The report is a keyless view: it can be queried but not tracked, updated or saved,
            // and migrations do not create it.
            builder.Entity<ReportEnrollment>(eb =>
                {
                    eb.HasNoKey();
                    eb.ToView("Reporte_Inscritos");
                    eb.Property(v => v.DPI).HasColumnName("DPI");
                });
             // Mapped as a table with a composite key, so rows are tracked and unique per Dpi and
             // CourseId. The table name drops the trailing s of the VStudentsGrades property.
             builder.Entity<VStudentsGrade>(eb =>
                {
                    eb.ToTable("VStudentsGrade");
                    eb.HasKey(x => new { x.Dpi, x.CourseId }); 
                });

             builder.Entity<CATDelegacion>(eb =>
                {
                    // Replaces the conventional table name Delegaciones taken from the DbSet
                    // property.
                    eb.ToTable("CATDelegaciones");
                });

            //: 13/02/2025 
             builder.Entity<CATAreasFormacion>(eb => {
                eb.HasKey(x => x.Id);
                eb.ToTable("CATAreasFormacion");
             
             });

            //: 13/02/2025 
             builder.Entity<CATCertificacionSolicitud>(eb => {
                eb.HasKey(x => x.Id);
                // The explicit name with an underscore replaces the property-based default
                // CATCertificacionSolicitudes.
                eb.ToTable("CAT_CertificacionSolicitudes");
             
             });

            //: 25/07/2025 
             builder.Entity<CATPrerequisitos>(eb => {
                eb.HasKey(x => x.Id);
                // The table name CAT_Prerequisitos differs from the DbSet property name
                // CATPrerequisitos.
                eb.ToTable("CAT_Prerequisitos");
             
             });

             //: 24/04/2025
             builder.Entity<RefreshToken>(eb => {
                eb.HasKey(x => x.Id);
                // Maps the RefreshTokens set to the singular table name RefreshToken.
                eb.ToTable("RefreshToken");
             });

        }
        
    }
}
