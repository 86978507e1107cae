-- Functions standing in for the security and point reading image procedures (PostgreSQL).
SET search_path TO dbo;

-- The security items (UCIData fields) granted to a user through the groups the user belongs to.
CREATE OR REPLACE FUNCTION getsecuritysettingsforuser(nuseruid uuid)
RETURNS TABLE (nucidatauid uuid, cfield text) LANGUAGE sql STABLE AS $$
    SELECT DISTINCT d.nucidatauid, d.cfield
    FROM ucidata d
    JOIN securitygroupfieldlinks l ON l.nucidatauid = d.nucidatauid AND l.lactive = 1 AND l.ldeleted = 0
    JOIN securitygroups g ON g.nsecuritygroupuid = l.nsecuritygroupuid AND g.lactive = 1 AND g.ldeleted = 0
    JOIN securitygroupmembers m ON m.nsecuritygroupuid = g.nsecuritygroupuid AND m.lactive = 1 AND m.ldeleted = 0
    WHERE m.nuseruid = $1 AND d.lactive = 1 AND d.ldeleted = 0;
$$;

-- The active security groups, each with the number of its members.
CREATE OR REPLACE FUNCTION getsecuritygroups()
RETURNS TABLE (nsecuritygroupuid uuid, cgroupname text, count int4) LANGUAGE sql STABLE AS $$
    SELECT g.nsecuritygroupuid, g.cgroupname, CAST(count(m.nsecuritygroupmemberuid) AS int4)
    FROM securitygroups g
    LEFT JOIN securitygroupmembers m ON m.nsecuritygroupuid = g.nsecuritygroupuid AND m.lactive = 1 AND m.ldeleted = 0
    WHERE g.lactive = 1 AND g.ldeleted = 0
    GROUP BY g.nsecuritygroupuid, g.cgroupname
    ORDER BY g.cgroupname;
$$;

-- Every security item, with the link UID where the group holds it.
CREATE OR REPLACE FUNCTION getsecurityitemsforgroup(nsecuritygroupuid uuid)
RETURNS TABLE (nucidatauid uuid, cfield text, nsecuritygroupfieldlinkuid uuid) LANGUAGE sql STABLE AS $$
    SELECT d.nucidatauid, d.cfield, l.nsecuritygroupfieldlinkuid
    FROM ucidata d
    LEFT JOIN securitygroupfieldlinks l ON l.nucidatauid = d.nucidatauid AND l.nsecuritygroupuid = $1
        AND l.lactive = 1 AND l.ldeleted = 0
    WHERE d.lactive = 1 AND d.ldeleted = 0
    ORDER BY d.cfield;
$$;

-- The users who are members of a group.
CREATE OR REPLACE FUNCTION getsecuritymembersforgroup(nsecuritygroupuid uuid)
RETURNS TABLE (nsecuritygroupmemberuid uuid, nuseruid uuid, cfirstname text, clastname text, cusername text) LANGUAGE sql STABLE AS $$
    SELECT m.nsecuritygroupmemberuid, u.nuseruid, u.cfirstname, u.clastname, u.cusername
    FROM securitygroupmembers m
    JOIN users u ON u.nuseruid = m.nuseruid
    WHERE m.nsecuritygroupuid = $1 AND m.lactive = 1 AND m.ldeleted = 0
    ORDER BY u.clastname, u.cfirstname;
$$;

-- Every active group, with the membership UID where the user belongs to it.
CREATE OR REPLACE FUNCTION getsecuritymembershipsforuser(nuseruid uuid)
RETURNS TABLE (nsecuritygroupuid uuid, cgroupname text, nsecuritygroupmemberuid uuid) LANGUAGE sql STABLE AS $$
    SELECT g.nsecuritygroupuid, g.cgroupname, m.nsecuritygroupmemberuid
    FROM securitygroups g
    LEFT JOIN securitygroupmembers m ON m.nsecuritygroupuid = g.nsecuritygroupuid AND m.nuseruid = $1
        AND m.lactive = 1 AND m.ldeleted = 0
    WHERE g.lactive = 1 AND g.ldeleted = 0
    ORDER BY g.cgroupname;
$$;

-- Adds an image URL to a point reading and returns its new UID; a URL the reading already has
-- is not added again, and its UID is returned.
CREATE OR REPLACE FUNCTION spl_pointreadingimageurls_insert(npointreadinguid uuid, cimageurl text, lactive int4, ldeleted int4,
    lapproved int4, ladded int4, naddfacilityuid uuid, nadduseruid uuid, nimportuid uuid, INOUT npointreadingimageurluid uuid)
RETURNS SETOF uuid LANGUAGE sql AS $$
    WITH existing AS (
        SELECT i.npointreadingimageurluid FROM pointreadingimageurls i
        WHERE i.npointreadinguid = $1 AND i.cimageurl = $2
    ), added AS (
        INSERT INTO pointreadingimageurls (npointreadingimageurluid, npointreadinguid, cimageurl, lactive, ldeleted, lapproved, ladded,
            naddfacilityuid, nadduseruid, taddtime, nupdatefacilityuid, nupdateuseruid, tupdatetime, tmobiletime, nimportuid)
        SELECT gen_random_uuid(), $1, $2, $3, $4, $5, $6, $7, $8, LOCALTIMESTAMP, $7, $8, LOCALTIMESTAMP, LOCALTIMESTAMP, $9
        WHERE NOT EXISTS (SELECT 1 FROM existing)
        RETURNING pointreadingimageurls.npointreadingimageurluid
    )
    SELECT npointreadingimageurluid FROM added
    UNION ALL
    SELECT npointreadingimageurluid FROM existing;
$$;
