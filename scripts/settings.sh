# Settings of the local run: ports on 127.0.0.1 and the database name.
# The connection strings in 017_MetConnectService/Web.config and tests/App.config name the same port.
METCAL_DB_PORT=${METCAL_DB_PORT:-55432}
METCAL_DB_NAME=${METCAL_DB_NAME:-metconnect}
METCAL_SERVICE_PORT=${METCAL_SERVICE_PORT:-8017}
METCAL_API_PORT=${METCAL_API_PORT:-8013}
