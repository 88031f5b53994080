using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Persistence.DatabaseContexts;

namespace Persistence.Migrations
{
    [DbContext(typeof(DataContext))]
    [Migration("20211007175646_Initial")]
    public partial class Initial : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // All columns are non-nullable; Guid values are stored as 36-character text in MySQL.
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
                    // Composite key on all four columns: the same transaction number may repeat
                    // across clients, accounts or transaction types, but inserting a duplicate of
                    // all four fails.
                    table.PrimaryKey("PK_CCTMovimiento", x => new {x.IdCliente, x.Cuenta, x.CodigoTipoTransaccion, x.NumeroTransaccion});
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table deletes every stored movement, so rolling back loses data.
            migrationBuilder.DropTable(
                name: "CCTMovimiento"
            );
        }
    }
}
