// Makes the engine stand-in's functions and the native structs of ObleTia.WelnoRex8.v8.pro/ visible to part 003's code.
global using ObleTia.WelnoRex8.v8pro;
global using static Native;
