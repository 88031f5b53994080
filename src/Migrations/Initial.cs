/*
 * Builds the complete starting schema of a MySQL database as an Entity Framework Core migration,
 * with Up creating it and Down removing it. Up first creates tables that reference nothing: the
 * ASP.NET Core Identity users and roles, Activities, and many tables that hold little more than a
 * key. It then creates the Identity child tables and ActivityAttendees, which carry foreign keys,
 * and adds the secondary indexes last. Down drops every table Up creates, dropping child tables
 * before the Activities, AspNetRoles and AspNetUsers tables they reference, so no drop is refused
 * by a foreign key. The migrations runner calls Up to apply this migration and Down to revert it,
 * so a table added to one method needs a matching step in the other.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Persistence.Migrations
{
    [DbContext(typeof(DataContext))]
    [Migration("20211007175646_Initial")]
    public partial class Initial : Migration
    {
        /// <summary>
        /// MigrationBuilder only records operations, and the EF tooling turns them into SQL for the
        /// MySQL provider, run in the order written here. Guid columns are stored as char(36), the
        /// 36-character text form of the Guid, and bool columns as tinyint(1).
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Every column in this table is non-null and part of the primary key, so in this
            // migration the table holds only the identity of each row and no other data.
            migrationBuilder.CreateTable(
                name: "CCTMovimiento",
                columns: table => new
                {
                    IdCliente = table.Column<Guid>(type: "char(36)", nullable: false),
                    Cuenta = table.Column<Guid>(type: "char(36)", nullable: false),
                    CodigoTipoTransaccion = table.Column<int>(type: "int", nullable: false),
                    NumeroTransaccion = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // A four-column composite key makes the whole tuple the identity. Rows (A, B,
                    // 10, 1) and (A, B, 10, 2) with the same IdCliente A and Cuenta B can coexist,
                    // but inserting (A, B, 10, 1) a second time is rejected. Column order matters
                    // for the backing index: filters on IdCliente, or on IdCliente plus Cuenta,
                    // can use it, but a filter on NumeroTransaccion alone cannot.
                    table.PrimaryKey("PK_CCTMovimiento", x => new {x.IdCliente, x.Cuenta, x.CodigoTipoTransaccion, x.NumeroTransaccion});
                });

            // The column names match CCTMovimiento's, but here IdCliente and Cuenta are bounded
            // varchar strings and CodigoTipoTransaccion is a char(3) code rather than an int.
            // Values therefore cannot be compared or copied between the two tables without
            // conversion, and no foreign key links them.
            migrationBuilder.CreateTable(
                name: "CCTOperacionAutomatica",
                columns: table => new
                {
                    IdCliente = table.Column<string>(type: "varchar(15)", nullable: false),
                    Cuenta = table.Column<string>(type: "varchar(20)", nullable: false),
                    CodigoTipoTransaccion = table.Column<string>(type: "char(3)", nullable: false),
                    PeriodoInicial = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // PeriodoInicial is part of the key, so the same IdCliente, Cuenta and
                    // CodigoTipoTransaccion can appear once for each distinct PeriodoInicial. A
                    // second row with the same period is rejected.
                    table.PrimaryKey("PK_CCTOperacionAutomatica", x => new { x.IdCliente, x.Cuenta, x.CodigoTipoTransaccion, x.PeriodoInicial });
                });

            // A pure pairing table in which both fixed-width code columns form the key, so each
            // CodigoTipoCuenta and CodigoTipoTransaccion pair can be stored only once. MySQL CHAR
            // columns pad shorter values with spaces when storing and strip trailing spaces when
            // reading.
            migrationBuilder.CreateTable(
                name: "CCTTiposTransXTipoCta",
                columns: table => new
                {
                    CodigoTipoCuenta = table.Column<string>(type: "char(1)", nullable: false),
                    CodigoTipoTransaccion = table.Column<string>(type: "char(3)", nullable: false)
                },
                constraints: table =>
                {
                    // The key leads with CodigoTipoCuenta, so listing all transaction codes for
                    // one CodigoTipoCuenta value is an index range scan. The reverse lookup has no
                    // supporting index in this migration.
                    table.PrimaryKey("PK_CCTTiposTransXTipoCta", x => new { x.CodigoTipoCuenta, x.CodigoTipoTransaccion });
                });

            // Activities must exist before ActivityAttendees, further down, declares a foreign key
            // to its Id. MySQL refuses a foreign key that points at a table not yet created.
            migrationBuilder.CreateTable(
                name: "Activities",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    // No value-generation annotation is set on this Guid column and it has no
                    // default, so the database does not produce Id and every insert must supply
                    // it.
                    table.PrimaryKey("PK_Activities", x => x.Id);
                });

            // AspNetRoles and AspNetUsers follow the ASP.NET Core Identity layout. Their string Id
            // columns are varchar(255) rather than longtext because MySQL cannot index a longtext
            // column without a prefix length, and a primary key needs an index.
            migrationBuilder.CreateTable(
                name: "AspNetRoles",
                columns: table => new
                {
                    Id = table.Column<string>(type: "varchar(255)", nullable: false),
                    Name = table.Column<string>(type: "varchar(256)", maxLength: 256, nullable: true),
                    NormalizedName = table.Column<string>(type: "varchar(256)", maxLength: 256, nullable: true),
                    ConcurrencyStamp = table.Column<string>(type: "longtext", nullable: true)
                },
                constraints: table =>
                {
                    // Role Id is the principal for foreign keys from AspNetRoleClaims and
                    // AspNetUserRoles, both with cascade delete, so deleting a role row also
                    // removes its claims and its user assignments.
                    table.PrimaryKey("PK_AspNetRoles", x => x.Id);
                });

            // UserName and Email each have a Normalized copy, and the indexes at the end of Up are
            // built on those copies, so code that writes these rows directly must keep each pair
            // in step. LockoutEnd is nullable datetime(6), keeping fractional seconds to the
            // microsecond. The four flags and AccessFailedCount are non-null, so every insert must
            // give them values.
            migrationBuilder.CreateTable(
                name: "AspNetUsers",
                columns: table => new
                {
                    Id = table.Column<string>(type: "varchar(255)", nullable: false),
                    UserName = table.Column<string>(type: "varchar(256)", maxLength: 256, nullable: true),
                    NormalizedUserName = table.Column<string>(type: "varchar(256)", maxLength: 256, nullable: true),
                    Email = table.Column<string>(type: "varchar(256)", maxLength: 256, nullable: true),
                    NormalizedEmail = table.Column<string>(type: "varchar(256)", maxLength: 256, nullable: true),
                    EmailConfirmed = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    PasswordHash = table.Column<string>(type: "longtext", nullable: true),
                    SecurityStamp = table.Column<string>(type: "longtext", nullable: true),
                    ConcurrencyStamp = table.Column<string>(type: "longtext", nullable: true),
                    PhoneNumber = table.Column<string>(type: "longtext", nullable: true),
                    PhoneNumberConfirmed = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    TwoFactorEnabled = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    LockoutEnd = table.Column<DateTimeOffset>(type: "datetime(6)", nullable: true),
                    LockoutEnabled = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    AccessFailedCount = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // AspNetUsers.Id is the principal for five foreign keys below, from claims,
                    // logins, roles, tokens and ActivityAttendees, all with cascade delete.
                    // Deleting one user row therefore removes that user's rows in all five tables.
                    table.PrimaryKey("PK_AspNetUsers", x => x.Id);
                });

            // The tables from here through UVNotificaciones declare only primary keys and, in
            // SGPersona's case, a unique constraint, with no foreign keys in or out. Their
            // relative order in Up therefore does not matter.
            migrationBuilder.CreateTable(
                name: "CATConvenios",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CATConvenios", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "CATCursos",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    // CATCursos is the last table dropped in Down. Nothing in this migration
                    // references it, so that position carries no dependency.
                    table.PrimaryKey("PK_CATCursos", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "CATEdiciones",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CATEdiciones", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "CATInscripciones",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CATInscripciones", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "CATModulos",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CATModulos", x => x.Id);
                });

            // Down drops this table by the same exact spelling, CATTRansxCurso, so the two names
            // must be changed together.
            migrationBuilder.CreateTable(
                name: "CATTRansxCurso",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CATTRansxCurso", x => x.Id);
                });

            // A two-Guid composite key: the same Cuenta value may appear under several IdCliente
            // values, but each pair only once. CCTMovimiento shares these column names and types,
            // but no foreign key ties it to this table, so the database accepts movement rows for
            // pairs that have no row here.
            migrationBuilder.CreateTable(
                name: "CCTCuenta",
                columns: table => new
                {
                    IdCliente = table.Column<Guid>(type: "char(36)", nullable: false),
                    Cuenta = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CCTCuenta", x => new { x.IdCliente, x.Cuenta });
                });

            // The key column is named Idcontrol, not Id. Code or raw SQL that expects an Id column
            // on this table will not find one.
            migrationBuilder.CreateTable(
                name: "CCTExoneraciones",
                columns: table => new
                {
                    Idcontrol = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CCTExoneraciones", x => x.Idcontrol);
                });

            migrationBuilder.CreateTable(
                name: "CCTExoneracionesTransXCursos",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CCTExoneracionesTransXCursos", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "CCTPlanCuotas",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CCTPlanCuotas", x => x.Id);
                });

            // As with CCTExoneraciones, the key column has its own name, Id_Recibo, and the
            // constraint name PK_CCTRecibo does not reveal it.
            migrationBuilder.CreateTable(
                name: "CCTRecibo",
                columns: table => new
                {
                    Id_Recibo = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CCTRecibo", x => x.Id_Recibo);
                });

            // This table and CCTTiposDeTransaccion have Guid keys, while CCTTiposTransXTipoCta
            // above stores char codes. No key in this migration connects those code columns to
            // these Guid ids.
            migrationBuilder.CreateTable(
                name: "CCTTiposDeCuenta",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CCTTiposDeCuenta", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "CCTTiposDeDocumento",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CCTTiposDeDocumento", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "CCTTiposDeTransaccion",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CCTTiposDeTransaccion", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "Fotos",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Fotos", x => x.Id);
                });

            // RefreshToken has no user column and no foreign key here, so deleting an AspNetUsers
            // row does not cascade into this table.
            migrationBuilder.CreateTable(
                name: "RefreshToken",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RefreshToken", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "RIBTInap",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RIBTInap", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "RPTPermissions",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RPTPermissions", x => x.Id);
                });

            // SGPersona's AppUserId has the same type as AspNetUsers.Id, but no foreign key is
            // declared. The database neither checks that the user exists nor removes the person
            // row when the user is deleted.
            migrationBuilder.CreateTable(
                name: "SGPersona",
                columns: table => new
                {
                    AppUserId = table.Column<string>(type: "varchar(255)", nullable: false),
                    DPI = table.Column<string>(type: "varchar(255)", nullable: false)
                },
                constraints: table =>
                {
                    // The primary key is given an explicit name with spaces instead of the PK_
                    // convention. The provider delimits identifiers, so the name is valid, but any
                    // later change to this key must refer to it by this exact name.
                    table.PrimaryKey("Llave unica User ID", x => x.AppUserId);
                    // The unique constraint makes DPI an alternate key: inserting a second row
                    // with an existing DPI fails even if AppUserId differs. DPI is non-null, so
                    // every row must carry one, and varchar(255) keeps it within MySQL's indexable
                    // types.
                    table.UniqueConstraint("Llave unica DPI", x => x.DPI);
                });

            // The SGT tables from here to SGTRenglon each hold only a Guid Id primary key and
            // reference no other table, so any Id the caller supplies is accepted.
            migrationBuilder.CreateTable(
                name: "SGTAcademica",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SGTAcademica", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "SGTComunidad",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SGTComunidad", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "SGTDepartamento",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SGTDepartamento", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "SGTEntidad",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SGTEntidad", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "SGTEstCivil",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SGTEstCivil", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "SGTIdentidad",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SGTIdentidad", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "SGTMunicipio",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SGTMunicipio", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "SGTNacionalidad",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SGTNacionalidad", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "SGTRenglon",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SGTRenglon", x => x.Id);
                });

            // UVEventos and UVNotificaciones follow the same key-only pattern, and Down drops them
            // with the other self-contained tables.
            migrationBuilder.CreateTable(
                name: "UVEventos",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UVEventos", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "UVNotificaciones",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UVNotificaciones", x => x.Id);
                });

            // From here on, each table has foreign keys and so comes after the tables it
            // references; moving one above its principal would make CREATE TABLE fail. The
            // IdentityColumn annotation makes Id AUTO_INCREMENT, so the database assigns 1, 2, 3
            // and so on, and inserts leave Id out.
            migrationBuilder.CreateTable(
                name: "AspNetRoleClaims",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    RoleId = table.Column<string>(type: "varchar(255)", nullable: false),
                    ClaimType = table.Column<string>(type: "longtext", nullable: true),
                    ClaimValue = table.Column<string>(type: "longtext", nullable: true)
                },
                constraints: table =>
                {
                    // The key is a surrogate int and nothing else is unique, so the same role may
                    // hold duplicate ClaimType and ClaimValue pairs.
                    table.PrimaryKey("PK_AspNetRoleClaims", x => x.Id);
                    // RoleId is non-null and must match an AspNetRoles.Id, so a claim cannot exist
                    // without its role. Cascade delete removes the role's claims together with the
                    // role.
                    table.ForeignKey(
                        name: "FK_AspNetRoleClaims_AspNetRoles_RoleId",
                        column: x => x.RoleId,
                        principalTable: "AspNetRoles",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // A join table linking AspNetUsers to Activities, holding only the two key columns.
            migrationBuilder.CreateTable(
                name: "ActivityAttendees",
                columns: table => new
                {
                    AppUserId = table.Column<string>(type: "varchar(255)", nullable: false),
                    ActivityId = table.Column<Guid>(type: "char(36)", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key lets a user attend a given activity at most once. User U
                    // in activities A1 and A2 gives two rows, and adding (U, A1) again fails.
                    table.PrimaryKey("PK_ActivityAttendees", x => new { x.AppUserId, x.ActivityId });
                    // Deleting an activity removes all its attendee rows.
                    table.ForeignKey(
                        name: "FK_ActivityAttendees_Activities_ActivityId",
                        column: x => x.ActivityId,
                        principalTable: "Activities",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a user removes that user's attendee rows. Both foreign keys
                    // cascade, so an attendee row disappears when either its user or its activity
                    // goes.
                    table.ForeignKey(
                        name: "FK_ActivityAttendees_AspNetUsers_AppUserId",
                        column: x => x.AppUserId,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The per-user version of AspNetRoleClaims, with the same auto-increment Id and
            // nullable claim text.
            migrationBuilder.CreateTable(
                name: "AspNetUserClaims",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    UserId = table.Column<string>(type: "varchar(255)", nullable: false),
                    ClaimType = table.Column<string>(type: "longtext", nullable: true),
                    ClaimValue = table.Column<string>(type: "longtext", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AspNetUserClaims", x => x.Id);
                    // UserId is non-null and cascades, so a user's claims exist only while the
                    // user row does.
                    table.ForeignKey(
                        name: "FK_AspNetUserClaims_AspNetUsers_UserId",
                        column: x => x.UserId,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The key is the external provider plus the provider's key for the account, not the
            // user id. Each external login maps to exactly one user, while one user may hold
            // several logins.
            migrationBuilder.CreateTable(
                name: "AspNetUserLogins",
                columns: table => new
                {
                    LoginProvider = table.Column<string>(type: "varchar(255)", nullable: false),
                    ProviderKey = table.Column<string>(type: "varchar(255)", nullable: false),
                    ProviderDisplayName = table.Column<string>(type: "longtext", nullable: true),
                    UserId = table.Column<string>(type: "varchar(255)", nullable: false)
                },
                constraints: table =>
                {
                    // ProviderDisplayName is outside the key and nullable. UserId is also outside
                    // the key, which is why it gets its own index at the end of Up.
                    table.PrimaryKey("PK_AspNetUserLogins", x => new { x.LoginProvider, x.ProviderKey });
                    // Cascade delete removes a user's external logins along with the user.
                    table.ForeignKey(
                        name: "FK_AspNetUserLogins_AspNetUsers_UserId",
                        column: x => x.UserId,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // A many-to-many link between users and roles whose rows hold nothing but the pair.
            migrationBuilder.CreateTable(
                name: "AspNetUserRoles",
                columns: table => new
                {
                    UserId = table.Column<string>(type: "varchar(255)", nullable: false),
                    RoleId = table.Column<string>(type: "varchar(255)", nullable: false)
                },
                constraints: table =>
                {
                    // The key leads with UserId, so finding a user's roles uses the primary key.
                    // Finding the users in a role uses the separate RoleId index created at the
                    // end of Up. A duplicate assignment of the same role to the same user is
                    // rejected.
                    table.PrimaryKey("PK_AspNetUserRoles", x => new { x.UserId, x.RoleId });
                    // Deleting a role removes every assignment of it.
                    table.ForeignKey(
                        name: "FK_AspNetUserRoles_AspNetRoles_RoleId",
                        column: x => x.RoleId,
                        principalTable: "AspNetRoles",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a user removes all of that user's role assignments.
                    table.ForeignKey(
                        name: "FK_AspNetUserRoles_AspNetUsers_UserId",
                        column: x => x.UserId,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Stores named token values for each user and provider.
            migrationBuilder.CreateTable(
                name: "AspNetUserTokens",
                columns: table => new
                {
                    UserId = table.Column<string>(type: "varchar(255)", nullable: false),
                    LoginProvider = table.Column<string>(type: "varchar(255)", nullable: false),
                    Name = table.Column<string>(type: "varchar(255)", nullable: false),
                    Value = table.Column<string>(type: "longtext", nullable: true)
                },
                constraints: table =>
                {
                    // The triple key allows one Value for each user, provider and token name.
                    // Saving a new value for an existing triple must update the row, since a
                    // second insert is rejected.
                    table.PrimaryKey("PK_AspNetUserTokens", x => new { x.UserId, x.LoginProvider, x.Name });
                    // Cascade delete removes a user's tokens along with the user. The key already
                    // leads with UserId, so no separate index is created for this foreign key.
                    table.ForeignKey(
                        name: "FK_AspNetUserTokens_AspNetUsers_UserId",
                        column: x => x.UserId,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Indexes come after all tables because each one needs its table to exist. This index
            // serves lookups by ActivityId and the foreign key, because the primary key leads with
            // AppUserId. InnoDB requires an index on foreign key columns.
            migrationBuilder.CreateIndex(
                name: "IX_ActivityAttendees_ActivityId",
                table: "ActivityAttendees",
                column: "ActivityId");

            // The primary key here is Id, so without this index, finding a role's claims or
            // checking the cascade would scan the table.
            migrationBuilder.CreateIndex(
                name: "IX_AspNetRoleClaims_RoleId",
                table: "AspNetRoleClaims",
                column: "RoleId");

            // A unique index on NormalizedName stops two roles from sharing a normalized name.
            // NormalizedName is nullable, and MySQL unique indexes accept any number of NULLs.
            migrationBuilder.CreateIndex(
                name: "RoleNameIndex",
                table: "AspNetRoles",
                column: "NormalizedName",
                unique: true);

            // Supports fetching a user's claims and the cascade on UserId, since the table's key
            // is the surrogate Id.
            migrationBuilder.CreateIndex(
                name: "IX_AspNetUserClaims_UserId",
                table: "AspNetUserClaims",
                column: "UserId");

            // Needed because the login key starts with LoginProvider, so it cannot serve lookups
            // by UserId.
            migrationBuilder.CreateIndex(
                name: "IX_AspNetUserLogins_UserId",
                table: "AspNetUserLogins",
                column: "UserId");

            // Serves the users-in-a-role direction of AspNetUserRoles, which the UserId-first
            // primary key cannot.
            migrationBuilder.CreateIndex(
                name: "IX_AspNetUserRoles_RoleId",
                table: "AspNetUserRoles",
                column: "RoleId");

            // EmailIndex is not unique, so the database lets two users share a NormalizedEmail.
            // Any uniqueness rule for email has to be enforced outside the schema.
            migrationBuilder.CreateIndex(
                name: "EmailIndex",
                table: "AspNetUsers",
                column: "NormalizedEmail");

            // A unique index on NormalizedUserName rejects a second user with the same normalized
            // name, while rows with a NULL name are all allowed.
            migrationBuilder.CreateIndex(
                name: "UserNameIndex",
                table: "AspNetUsers",
                column: "NormalizedUserName",
                unique: true);
        }

        /// <summary>
        /// Reverts Up by dropping every table it created. DropTable removes each table's keys,
        /// indexes and foreign keys with it, so no separate DropIndex or DropForeignKey calls are
        /// needed.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The six tables with foreign keys are dropped first. Dropping AspNetUsers while
            // AspNetUserRoles still referenced it would fail.
            migrationBuilder.DropTable(
                name: "ActivityAttendees");

            migrationBuilder.DropTable(
                name: "AspNetRoleClaims");

            migrationBuilder.DropTable(
                name: "AspNetUserClaims");

            migrationBuilder.DropTable(
                name: "AspNetUserLogins");

            migrationBuilder.DropTable(
                name: "AspNetUserRoles");

            migrationBuilder.DropTable(
                name: "AspNetUserTokens");

            // The self-contained tables from here through UVNotificaciones have no foreign keys,
            // so they can be dropped in any order.
            migrationBuilder.DropTable(
                name: "CATConvenios");

            migrationBuilder.DropTable(
                name: "CATInscripciones");

            migrationBuilder.DropTable(
                name: "CATModulos");

            migrationBuilder.DropTable(
                name: "CATTRansxCurso");

            migrationBuilder.DropTable(
                name: "CCTCuenta");

            migrationBuilder.DropTable(
                name: "CCTExoneraciones");

            migrationBuilder.DropTable(
                name: "CCTExoneracionesTransXCursos");

            migrationBuilder.DropTable(
                name: "CCTMovimiento");

            migrationBuilder.DropTable(
                name: "CCTOperacionAutomatica");

            migrationBuilder.DropTable(
                name: "CCTPlanCuotas");

            migrationBuilder.DropTable(
                name: "CCTRecibo");

            migrationBuilder.DropTable(
                name: "CCTTiposDeDocumento");

            migrationBuilder.DropTable(
                name: "CCTTiposTransXTipoCta");

            migrationBuilder.DropTable(
                name: "Fotos");

            migrationBuilder.DropTable(
                name: "RefreshToken");

            migrationBuilder.DropTable(
                name: "RIBTInap");

            migrationBuilder.DropTable(
                name: "RPTPermissions");

            migrationBuilder.DropTable(
                name: "SGPersona");

            migrationBuilder.DropTable(
                name: "SGTAcademica");

            migrationBuilder.DropTable(
                name: "SGTComunidad");

            migrationBuilder.DropTable(
                name: "SGTDepartamento");

            migrationBuilder.DropTable(
                name: "SGTEntidad");

            migrationBuilder.DropTable(
                name: "SGTEstCivil");

            migrationBuilder.DropTable(
                name: "SGTIdentidad");

            migrationBuilder.DropTable(
                name: "SGTMunicipio");

            migrationBuilder.DropTable(
                name: "SGTNacionalidad");

            migrationBuilder.DropTable(
                name: "SGTRenglon");

            migrationBuilder.DropTable(
                name: "UVEventos");

            migrationBuilder.DropTable(
                name: "UVNotificaciones");

            // Activities and AspNetRoles can go only now, after ActivityAttendees,
            // AspNetRoleClaims and AspNetUserRoles have been dropped above.
            migrationBuilder.DropTable(
                name: "Activities");

            migrationBuilder.DropTable(
                name: "AspNetRoles");

            migrationBuilder.DropTable(
                name: "CCTTiposDeCuenta");

            migrationBuilder.DropTable(
                name: "CCTTiposDeTransaccion");

            migrationBuilder.DropTable(
                name: "CATEdiciones");

            // AspNetUsers is dropped after all five tables that reference it.
            migrationBuilder.DropTable(
                name: "AspNetUsers");

            // CATCursos has no dependents, so dropping it last is merely where it falls in the
            // list.
            migrationBuilder.DropTable(
                name: "CATCursos");
        }
    }
}
