#!/usr/bin/env bash
# Builds the site, starts it as the README does, checks each job over HTTP, then stops both servers.
cd "$(dirname "$0")/.." && dotnet build src >/dev/null || exit 1
fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 & fastcgi=$!
nginx -e stderr -p . -c nginx.conf & nginx=$!
site=http://127.0.0.1:8080
for i in $(seq 60); do curl -sf -X POST $site/Home/_SelectAjaxEditing >/dev/null && break; sleep 1; done
passed=0 failed=0
check() { # check NAME BODY [PATTERN | !PATTERN]...
    local name=$1 body=$2 pattern; shift 2
    for pattern; do
        if [[ $pattern == !* ]]; then grep -qF -- "${pattern#!}" <<<"$body" && break
        else grep -qF -- "$pattern" <<<"$body" || break; fi
        pattern=
    done
    if [ -z "$pattern" ]; then passed=$((passed+1)); else failed=$((failed+1)); echo "FAILED: $name ($pattern)"; fi
}
check "restaurants grid as JSON" "$(curl -s -X POST $site/Home/_SelectAjaxEditing)" \
    '{"Data":[{"RestaurantID":1,"Name":"Applebees"' '"RestaurantID":2,"Name":"The Olive Garden"'
check "reviews of restaurant 2" "$(curl -s "$site/Home/_SelectAjaxEditing_Reviews?RestaurantID=2")" \
    '"RestaurantReviewID":4' '!"RestaurantReviewID":3'
check "a RestaurantID that is no number is an error" \
    "$(curl -s -o /dev/null -w '%{http_code}' "$site/Home/_SelectAjaxEditing_Reviews?RestaurantID=x")" 500
kill $fastcgi $nginx; wait
echo "$passed passed, $failed failed"
[ $failed = 0 ]
