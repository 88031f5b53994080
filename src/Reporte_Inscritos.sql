-- The view behind ReportEnrollment: the DPI of each person with a CATEstudianteProceso row.
CREATE VIEW Reporte_Inscritos AS
SELECT DISTINCT p.DPI
FROM CATEstudianteProceso e
JOIN SGPersona p ON e.SGPersonaId = p.AppUserId;
