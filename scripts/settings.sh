# Settings of the local run: ports on 127.0.0.1 and the database name.
# The connection strings in 017_MetConnectService/Web.config, 005_SelmetraCalibrationMetcalViewMod/src/App.config
# and tests/App.config name the same port;
# the service's Saml2SingleSignOnUrl setting names METCAL_IDP_PORT, where the identity provider stand-in listens.
METCAL_DB_PORT=${METCAL_DB_PORT:-55432}
METCAL_DB_NAME=${METCAL_DB_NAME:-metconnect}
METCAL_SERVICE_PORT=${METCAL_SERVICE_PORT:-8017}
METCAL_API_PORT=${METCAL_API_PORT:-8013}
METCAL_IDP_PORT=${METCAL_IDP_PORT:-8018}
