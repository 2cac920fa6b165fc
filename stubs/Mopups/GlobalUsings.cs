// Stand-in for Mopups: the MAUI namespaces its files use.
global using Microsoft.Maui.Controls;
global using Microsoft.Maui.Hosting;
global using Microsoft.Maui.Dispatching;
