-- Database planner (data store "Default"): the tables read by the panel's cursors and by aprocesosgeneralesops.
SET client_min_messages = warning;
CREATE TABLE IF NOT EXISTS Pais (
   PaisId varchar NOT NULL,
   PaisDescripcion varchar NOT NULL,
   PRIMARY KEY (PaisId)
);

CREATE TABLE IF NOT EXISTS Usuario (
   UsuarioId bigint NOT NULL,
   UsuarioNombreMostrar varchar,
   RolId varchar NOT NULL,
   UsuarioEstatus varchar,
   UsuarioIdioma varchar,
   PRIMARY KEY (UsuarioId)
);

CREATE TABLE IF NOT EXISTS UsuarioPeriodo (
   UsuarioId bigint NOT NULL,
   UsuarioPeriodoId smallint NOT NULL,
   UsuarioPeriodoEstatus varchar,
   PRIMARY KEY (UsuarioId, UsuarioPeriodoId)
);

CREATE TABLE IF NOT EXISTS UsuarioRegion (
   UsuarioId bigint NOT NULL,
   UsuarioRegionId bigint NOT NULL,
   PaisUsuario varchar NOT NULL,
   UsuarioZonaId varchar NOT NULL,
   PRIMARY KEY (UsuarioId, UsuarioRegionId)
);

CREATE TABLE IF NOT EXISTS Complejo (
   ComplejoId varchar NOT NULL,
   ComplejoDescripcion varchar,
   ComplejoRegionRegion smallint NOT NULL,
   PRIMARY KEY (ComplejoId)
);

CREATE TABLE IF NOT EXISTS Calendario (
   CalendarioId bigint NOT NULL,
   UsuarioId bigint NOT NULL,
   ComplejoId varchar NOT NULL,
   ClasificacionId varchar NOT NULL,
   ClasificacionTipoId varchar NOT NULL,
   CalendarioInicio timestamp,
   CalendarioNotas varchar,
   CalendarioReporte varchar,
   CalendarioObtenido numeric(10,2),
   PRIMARY KEY (CalendarioId)
);
