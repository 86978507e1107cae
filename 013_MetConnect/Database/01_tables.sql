-- Tables that the versioned API reads besides the service's (PostgreSQL).
SET search_path TO dbo;

CREATE TABLE IF NOT EXISTS systemdefaults (
    nsystemdefaultuid uuid PRIMARY KEY,
    cauthority text,
    cproperty text,
    cvalue text,
    norder int4,
    caction text,
    cgraphic text,
    mnotes text,
    llocal int4,
    lsystemic int4,
    lwarehouse int4,
    lactive int4,
    ldeleted int4
);
