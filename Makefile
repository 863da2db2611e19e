# Builds the program, the test project and the stand-ins in stubs/, and runs the tests under Xvfb.
OUT := src/BiosFlash/bin/Debug/net48
export LD_LIBRARY_PATH := $(CURDIR)/stubs$(if $(LD_LIBRARY_PATH),:$(LD_LIBRARY_PATH))

.PHONY: all build test run clean

all: build

stubs/libBiosFlash.so: stubs/BiosFlash.c
	gcc -shared -fPIC -O2 -Wall -o $@ $<

stubs/libUser32.so: stubs/User32.c
	gcc -shared -fPIC -O2 -Wall -o $@ $< -lX11

build: stubs/libBiosFlash.so stubs/libUser32.so
	dotnet build tests/BiosFlash.Tests

test: build
	timeout 600 xvfb-run -a dotnet test tests/BiosFlash.Tests --no-build

# The program as a user starts it: make run, or make run ARGS="-r backup.bin".
run: build
	$(OUT)/BiosFlash $(OUT)/BiosFlash.exe $(ARGS)

clean:
	rm -rf stubs/*.so src/*/bin src/*/obj tests/*/bin tests/*/obj
