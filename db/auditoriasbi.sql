-- Database auditoriasbi (data store "AuditoriasBI"): the audits' results read by aprocesosgeneralesops.
SET client_min_messages = warning;
CREATE TABLE IF NOT EXISTS AuditoriaResultado (
   ComplejoId varchar NOT NULL,
   ClasificacionTipoId varchar NOT NULL,
   AuditoriaFecha date NOT NULL,
   AuditoriaCalificacion numeric(10,2) NOT NULL,
   PRIMARY KEY (ComplejoId, ClasificacionTipoId, AuditoriaFecha)
);
