-- Part of the SQL Server stand-in: what the given T-SQL needs of PostgreSQL beside the rewrites in
-- TdsStandIn (string +, stuff, a bit compared with 1, cast to int that truncates as T-SQL does).
create operator + (leftarg = text, rightarg = text, function = textcat);

create function stuff(s text, start int, length int, replacement text) returns text
    language sql immutable as 'select overlay(s placing replacement from start for length)';

create function tsql_bool_eq_int(boolean, integer) returns boolean
    language sql immutable as 'select $1 = ($2 <> 0)';
create operator = (leftarg = boolean, rightarg = integer, function = tsql_bool_eq_int);

create function tsql_int(numeric) returns int language sql immutable as 'select trunc($1)::int';
create function tsql_int(double precision) returns int language sql immutable as 'select trunc($1)::int';
create function tsql_int(text) returns int language sql immutable
    as 'select case when trim($1) = '''' then 0 else trim($1)::int end';
