using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Persistence.Migrations
{
    [DbContext(typeof(DataContext))]
    [Migration("20211007175646_Initial")]
    public partial class Initial : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Every column is part of the primary key, so none can be null.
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
                    // Composite key: one row per client, account, transaction type and starting
                    // period, so the same operation may repeat for a later period but a duplicate
                    // of all four values is rejected.
                    table.PrimaryKey("PK_CCTOperacionAutomatica", x => new { x.IdCliente, x.Cuenta, x.CodigoTipoTransaccion, x.PeriodoInicial });
                });

            migrationBuilder.CreateTable(
                name: "CCTTiposTransXTipoCta",
                columns: table => new
                {
                    CodigoTipoCuenta = table.Column<string>(type: "char(1)", nullable: false),
                    CodigoTipoTransaccion = table.Column<string>(type: "char(3)", nullable: false)
                },
                constraints: table =>
                {
                    // Each pair of account type and transaction type can appear only once; the
                    // pair itself is the whole row.
                    table.PrimaryKey("PK_CCTTiposTransXTipoCta", x => new { x.CodigoTipoCuenta, x.CodigoTipoTransaccion });
                });
        }

        /// <summary>
        /// The tables have no foreign keys between them, so the drop order does not matter; rolling
        /// back discards all rows in both.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "CCTOperacionAutomatica");

            migrationBuilder.DropTable(
                name: "CCTTiposTransXTipoCta");
        }
    }
}
