#!/usr/bin/env bash
# Builds the site, starts it as the README does, checks each job over HTTP, then stops both servers.
cd "$(dirname "$0")/.." && dotnet build src >/dev/null || exit 1
fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 & fastcgi=$!
nginx -e stderr -p . -c nginx.conf & nginx=$!
site=http://127.0.0.1:8080
for i in $(seq 60); do curl -sf $site/Home/About >/dev/null && break; sleep 1; done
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
check "/ is Home/Index with restaurant 1 and its review" "$(curl -s $site/)" \
    'selected="selected" value="1">Applebees' 'The Olive Garden' 'Good, but small portions.' '!Soup and salad'
check "restaurants grid as JSON" "$(curl -s -X POST $site/Home/_SelectAjaxEditing)" \
    '{"Data":[{"RestaurantID":1,"Name":"Applebees"' '"RestaurantID":2,"Name":"The Olive Garden"'
check "reviews of restaurant 2" "$(curl -s "$site/Home/_SelectAjaxEditing_Reviews?RestaurantID=2")" \
    '"RestaurantReviewID":4' '!"RestaurantReviewID":3'
check "a RestaurantID that is no number is an error" \
    "$(curl -s -o /dev/null -w '%{http_code}' "$site/Home/_SelectAjaxEditing_Reviews?RestaurantID=x")" 500
check "About" "$(curl -s -w 'HTTP %{http_code}' $site/Home/About)" '<h2>About</h2>' 'HTTP 200'
# A caller from another machine, as the FastCGI request names it (nothing is sent to that address).
check "an action's error shows the Error view to remote callers" "$(env -i REQUEST_METHOD=GET \
    SCRIPT_NAME=/Home/_SelectAjaxEditing_Reviews SCRIPT_FILENAME=src/Home QUERY_STRING=RestaurantID=x \
    REMOTE_ADDR=192.0.2.1 cgi-fcgi -bind -connect 127.0.0.1:9000)" 'Status: 500' 'Sorry, an error occurred'
kill $fastcgi $nginx; wait
echo "$passed passed, $failed failed"
[ $failed = 0 ]
