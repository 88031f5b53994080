using Microsoft.EntityFrameworkCore.Migrations;

namespace Persistence.Migrations
{
    public partial class Initial : Migration
    {
        /// <summary>
        /// Reverts the whole schema. Tables are dropped in an order where every table goes before
        /// the tables it references, because MySQL rejects dropping a table that a remaining
        /// foreign key still points to.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // This first group holds the dependent and stand-alone tables. Their order among
            // themselves is free, but all of them must go before the parent tables further down.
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

            // Parent tables start here. Each is dropped only after every table above that
            // references it is gone.
            migrationBuilder.DropTable(
                name: "Activities");

            migrationBuilder.DropTable(
                name: "AspNetRoles");

            migrationBuilder.DropTable(
                name: "CCTTiposDeCuenta");

            migrationBuilder.DropTable(
                name: "CCTTiposDeTransaccion");

            // CATEdiciones is dropped before CATCursos, the last table in the list. Moving
            // CATCursos above this line would fail if editions still hold a key to it.
            migrationBuilder.DropTable(
                name: "CATEdiciones");

            // The Identity user table outlives its claims, logins, roles and tokens tables. Those
            // were dropped earlier because they reference it.
            migrationBuilder.DropTable(
                name: "AspNetUsers");

            migrationBuilder.DropTable(
                name: "CATCursos");
        }
    }
}
