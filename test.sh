#!/bin/bash
# Starts the built service in a new folder and tries each job with curl.
dotnet build src || exit 1
dll=$PWD/src/bin/Debug/net10.0/ServiceStackWindowsService.dll
cd "$(mktemp -d)" && mkdir 'C:\Temp'
dotnet "$dll" --urls http://127.0.0.1:5123 > service.log 2>&1 &
pid=$!
url=http://127.0.0.1:5123/json/reply
passed=0 failed=0
check()
{
    if [ "$2" = "$3" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL $1: $2"; fi
}

check Hello "$(curl -s --retry 30 --retry-connrefused --retry-delay 1 "$url/Hello?Name=Ann")" '{"Result":"Hello, Ann!"}'

printf 'one\r\n' > a.txt && printf 'two' > b.txt
r=$(curl -s -w '%{http_code}' -F a=@a.txt -F b=@b.txt "$url/StreamFiles")
cmp -s a.txt 'C:\Temp/a.txt' && cmp -s b.txt 'C:\Temp/b.txt' && r=$r,saved
printf 'three' > a.txt
curl -s -F a=@a.txt "$url/StreamFiles" && cmp -s a.txt 'C:\Temp/a.txt' && r=$r,replaced
r=$r,$(curl -s -w '%{http_code}' -X POST "$url/StreamFiles")
check StreamFiles "$r" 200,saved,replaced,200

kill $pid
echo "$passed passed, $failed failed"
[ $failed = 0 ]
