@echo off
SET PATH="jre\bin";%PATH%
start /B javaw.exe -mx64m -cp classes\findit.jar;thirdparty\jakarta-oro-2.0.8.jar com.evnotor.findit.FindIt
exit
