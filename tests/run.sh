#!/bin/bash
# The archiver's job tests: builds it, runs it as a user does under Xvfb on
# files made here, answers its dialogs with xdotool and checks the results.
[ -n "$TESTS_XVFB" ] || TESTS_XVFB=1 exec xvfb-run -a -s "-screen 0 1024x768x24" "$0" "$@"
cd "$(dirname "$0")/.." || exit 1
dotnet build src -nologo -v q || exit 1
EXE=$PWD/src/bin/Debug/net48/NXFreeZIPArchiver.exe
T=$(mktemp -d)
trap 'rm -rf "$T"' EXIT
pass=0; fail=0

check() { # name, command...
	local name=$1; shift
	if "$@"; then pass=$((pass+1)); echo "ok   $name"; else fail=$((fail+1)); echo "FAIL $name"; fi
}
run() { MONO_IOMAP=all timeout 60 mono "$EXE" "$@" >>"$T/log" 2>&1; }
start() { run "$@" & PID=$!; }
ended() { timeout ${1:-20} tail --pid=$PID -f /dev/null; } # seconds
win() { # waits for a window whose title matches $1
	local i w
	for i in $(seq 150); do
		w=$(xdotool search --onlyvisible --name "$1" 2>/dev/null | head -1)
		[ -n "$w" ] && { echo "$w"; return 0; }
		sleep 0.1
	done
	return 1
}
pyzip() { python3 -c "import sys, zipfile; z = zipfile.ZipFile(sys.argv[1]); $2" "$1"; }
mkzip() { # zip, name=text pairs
	python3 -c "import sys, zipfile; z = zipfile.ZipFile(sys.argv[1], 'w'); [z.writestr(*a.split('=', 1)) for a in sys.argv[2:]]" "$@"
}
FORM="Free ZIP Archiver$"

# 1. A folder: <folder>.zip beside it, names under <folder>/ in CP866, the comment.
mkdir -p "$T/1/docs/sub"; echo one > "$T/1/docs/a.txt"; echo два > "$T/1/docs/sub/файл.txt"
run "$T/1/docs"
check "folder compressed" pyzip "$T/1/docs.zip" "
names = sorted(i.filename.encode('cp437').decode('cp866') for i in z.infolist())
assert names == ['docs/', 'docs/a.txt', 'docs/sub/', 'docs/sub/файл.txt'], names
assert z.comment.startswith(b'Compressed by') and z.testzip() is None"

# 1b. A file that can't be read (a dangling link): the failure box, the program ends after OK, no zip.
mkdir -p "$T/1b/docs"; echo one > "$T/1b/docs/a.txt"; ln -s "$T/none" "$T/1b/docs/gone.txt"
start "$T/1b/docs"
box=$(win "Compressing failed") && xdotool windowfocus "$box" key Return
ended; rc=$?
check "unreadable file reported" [ -n "$box" -a $rc = 0 -a "$(ls "$T/1b")" = docs ]

# 2. A single file: <name>.zip holding it at the top; again: <name> [1].zip.
mkdir "$T/2"; echo content > "$T/2/note.txt"
run "$T/2/note.txt"; run "$T/2/note.txt"
check "file compressed, then [1]" pyzip "$T/2/note [1].zip" "
assert z.namelist() == ['note.txt'] and z.read('note.txt') == b'content\n'
assert zipfile.ZipFile('$T/2/note.zip').read('note.txt') == b'content\n'"

# 3. A .zip, also as .ZIP: extracted beside it; an empty one ends well.
mkdir -p "$T/3/a" "$T/3/b"
mkzip "$T/3/a/pack.zip" "x/one.txt=first" "two.txt=second"; cp "$T/3/a/pack.zip" "$T/3/b/PACK.ZIP"
run "$T/3/a/pack.zip"; run "$T/3/b/PACK.ZIP"
check "zip extracted" bash -c '[ "$(cat $0/a/x/one.txt $0/b/two.txt)" = firstsecond ]' "$T/3"
mkzip "$T/3/empty.zip"
check "empty zip extracted" run "$T/3/empty.zip"

# 4. Extracting over a file: the question box answered Yes, then No.
for answer in Yes No; do
	mkdir -p "$T/4$answer"; echo old > "$T/4$answer/a.txt"; mkzip "$T/4$answer/p.zip" "a.txt=new"
	start "$T/4$answer/p.zip"
	box=$(win "Simple ZIP") && xdotool windowfocus "$box" key $([ $answer = No ] && echo Tab) Return
	ended
	expect=$([ $answer = Yes ] && echo new || echo old)
	check "overwrite answered $answer" grep -qx $expect "$T/4$answer/a.txt"
done

# 5. A corrupted entry (CRC mismatch), a file that is no zip, an entry whose folder
# is a file: the failure box, and the program ends after OK.
mkdir -p "$T/5/crc" "$T/5/text" "$T/5/x"; python3 -c "
import zipfile
zipfile.ZipFile('$T/5/crc/bad.zip', 'w').writestr('d.txt', 'A' * 1000)
b = open('$T/5/crc/bad.zip', 'rb').read().replace(b'AAAA', b'AAAB', 1)
open('$T/5/crc/bad.zip', 'wb').write(b)"
echo text > "$T/5/text/bad.zip"; echo file > "$T/5/x/d"; mkzip "$T/5/x/bad.zip" "d/e.txt=e"
for kind in crc text x; do
	start "$T/5/$kind/bad.zip"
	box=$(win "Decompressing failed") && xdotool windowfocus "$box" key Return
	ended; rc=$?
	check "broken zip reported ($kind)" [ -n "$box" -a $rc = 0 ]
done

# A large file, so that the window stays while the links are clicked.
mkdir -p "$T/6/big"; head -c 120000000 /dev/urandom > "$T/6/big/big.bin"
bigjob() { # x, y: clicks the form there while it compresses the large file
	rm -f "$T/6/big.zip"; start "$T/6/big"
	local w; w=$(win "$FORM") && win "^[1-9][0-9]*%$" >/dev/null && xdotool mousemove --window "$w" $1 $2 click 1
}

# 6. The exit link cancels the job: the program ends, no zip.
bigjob 336 14
ended 10; rc=$?
check "exit link cancels" [ $rc = 0 -a "$(ls "$T/6")" = big ]

# 7. The minimize link hides the window; the job still finishes.
bigjob 320 14; sleep 0.5
hidden=$(xdotool search --onlyvisible --name "$FORM")
ended
check "minimize hides, job finishes" bash -c '[ -z "$0" ] && unzip -tqq "$1/big.zip"' "$hidden" "$T/6"

# 8. A mouse press on the window (the drag) during the job.
bigjob 30 68
ended
check "drag keeps the job" unzip -tqq "$T/6/big.zip"

# 9. No argument, and a path that doesn't exist: the program ends, nothing made.
mkdir "$T/9"; cd "$T/9" && run && run "$T/9/none"; rc=$?; cd - >/dev/null
check "no argument, missing path" bash -c '[ $0 = 0 ] && [ -z "$(ls -A $1)" ]' $rc "$T/9"

echo "$pass passed, $fail failed"
[ $fail = 0 ]
