#!/usr/bin/env bash
# Builds the solution, starts the database and serves the web programs on 127.0.0.1:
# the service (017) at METCAL_SERVICE_PORT and the versioned API (013) at METCAL_API_PORT, through Mono's FastCGI server behind nginx,
# and the identity provider stand-in (stubs/Saml2IdentityProvider) of the service's SAML 2.0 log-on at METCAL_IDP_PORT.
# scripts/stop.sh stops what this started.
set -euo pipefail
cd "$(dirname "$0")/.."
. scripts/settings.sh
ROOT=$(pwd)
RUN="$ROOT/.run"
export MONO_IOMAP=all

bash scripts/install.sh
bash scripts/db.sh start
dotnet build Metcal.sln -nologo -v q
dotnet build stubs/Saml2IdentityProvider/Saml2IdentityProvider.csproj -nologo -v q
bash scripts/stop.sh web
mkdir -p "$RUN/logs"

# The identity provider stand-in signs with a self-signed key made here once; the service's
# Saml2IdentityProviderCertificate setting names the certificate (.run/saml2/idp.cer).
if [ ! -f "$RUN/saml2/idp.pfx" ]; then
  mkdir -p "$RUN/saml2"
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=127.0.0.1 identity provider stand-in" \
    -keyout "$RUN/saml2/idp.key" -out "$RUN/saml2/idp.cer" 2>/dev/null
  # Mono reads PKCS#12 with the older SHA1/3DES protection only.
  openssl pkcs12 -export -in "$RUN/saml2/idp.cer" -inkey "$RUN/saml2/idp.key" -out "$RUN/saml2/idp.pfx" -passout pass: \
    -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1
  rm -f "$RUN/saml2/idp.key"
fi
nohup mono stubs/Saml2IdentityProvider/bin/Saml2IdentityProvider.exe "$METCAL_IDP_PORT" "$RUN/saml2/idp.pfx" \
  > "$RUN/logs/saml2-idp.out" 2>&1 &
echo $! > "$RUN/saml2-idp.pid"

# serve NAME APP_FOLDER PORT FASTCGI_PORT
serve() {
  nohup fastcgi-mono-server4 --applications=/:"$ROOT/$2" --socket=tcp:127.0.0.1:$4 \
    --logfile="$RUN/logs/$1-fastcgi.log" --loglevels=Standard > "$RUN/logs/$1-fastcgi.out" 2>&1 &
  echo $! > "$RUN/$1-fastcgi.pid"
  cat >> "$RUN/nginx.conf" <<CONF
  server {
    listen 127.0.0.1:$3;
    root $ROOT/$2;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$4;
    }
  }
CONF
}

cat > "$RUN/nginx.conf" <<CONF
pid $RUN/nginx.pid;
error_log $RUN/logs/nginx-error.log;
events {}
http {
  access_log $RUN/logs/nginx-access.log;
  client_body_temp_path $RUN/nginx-body;
  fastcgi_temp_path $RUN/nginx-fastcgi;
  proxy_temp_path $RUN/nginx-proxy;
  uwsgi_temp_path $RUN/nginx-uwsgi;
  scgi_temp_path $RUN/nginx-scgi;
CONF
serve service 017_MetConnectService "$METCAL_SERVICE_PORT" $((METCAL_SERVICE_PORT + 1000))
serve api 013_MetConnect "$METCAL_API_PORT" $((METCAL_API_PORT + 1000))
echo "}" >> "$RUN/nginx.conf"
nginx -c "$RUN/nginx.conf" -p "$RUN"

# The first request starts the application; wait until it answers (401: no security header).
for i in $(seq 1 90); do
  code=$(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$METCAL_SERVICE_PORT/api/Security/GetSecurityGroups" || true)
  [ "$code" = "401" ] && break
  sleep 1
done
for i in $(seq 1 90); do
  code=$(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$METCAL_API_PORT/api/v5/point/byworkorderresultuid" || true)
  case "$code" in 000|502|503) sleep 1 ;; *) break ;; esac
done
echo "Service: http://127.0.0.1:$METCAL_SERVICE_PORT/"
echo "API:     http://127.0.0.1:$METCAL_API_PORT/ (help: /Help)"
echo "Identity provider stand-in: http://127.0.0.1:$METCAL_IDP_PORT/ (log-on: http://127.0.0.1:$METCAL_SERVICE_PORT/saml2/Authentication/LogOn)"
