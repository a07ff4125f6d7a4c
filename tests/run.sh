#!/usr/bin/env bash
# Builds the site, starts it through start.sh on another port, checks its pages with curl and
# stops it again. The last line reads "N passed, M failed".
root=$(cd "$(dirname "$0")/.." && pwd)
port=${TEST_PORT:-8181}
url=http://127.0.0.1:$port
log=$(mktemp)
# start.sh builds the site first; a failed build ends it, and its log is shown below.
PORT=$port "$root/start.sh" > "$log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null; wait; rm -f "$log"' EXIT
# Wait for the first page: Mono compiles the views on the first request.
for i in $(seq 90); do curl -sf -m 120 -o /dev/null "$url/" && break; kill -0 $server 2>/dev/null || break; sleep 1; done

passed=0 failed=0
# check NAME PATTERN CURL-ARGS...: the answer, on one line, must match the extended regex PATTERN.
check() {
    local name=$1 pattern=$2
    shift 2
    if curl -s -m 60 "$@" | tr -d '\n' | grep -qE "$pattern"; then
        passed=$((passed + 1)); echo "ok $name"
    else
        failed=$((failed + 1)); echo "FAIL $name"
    fi
}

check "/ lists the five sample customers and their counts" \
    'John Smith.*Bob Richards.*Marge Wright.*Dwight Long.*Amy Grant.*<td>Active</td><td>3</td>.*<td>Inactive</td><td>2</td>' "$url/"
check "POST to Index is refused with 404" '^404$' -o /dev/null -w '%{http_code}' -X POST "$url/Home/Index"
check "form collection, box checked" 'Date: 2024-01-02</p>.*Checkbox: on</p>' \
    -d datePickerWithInputName=2024-01-02 -d Ckbx1=on "$url/Home/GetDatePickerDateUsingFormCollection"
check "form collection, box unchecked" 'Date: 2024-01-02</p>.*Checkbox: </p>' \
    -d datePickerWithInputName=2024-01-02 "$url/Home/GetDatePickerDateUsingFormCollection"
check "customer bound with its birthdate" 'Raw date: 1990-03-04</p>.*<td>7</td><td>Ann Lee</td><td>True</td><td>1990-03-04</td>' \
    -d ID=7 -d Name=Ann+Lee -d IsActive=true -d Birthdate=1990-03-04 "$url/Home/GetDatePickerDate"
check "customer bound without a birthdate" 'Raw date: </p>.*<td>7</td><td>Ann</td><td>False</td><td>0001-01-01</td>' \
    -d ID=7 -d Name=Ann "$url/Home/GetDatePickerDate"

[ "$failed" = 0 ] || cat "$log"
echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
