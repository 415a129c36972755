:; "$1" -version 2> "$2"; exit
@"%~1" -version 2> "%~2"
