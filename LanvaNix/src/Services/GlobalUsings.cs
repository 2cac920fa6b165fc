// The app's global using of its API models; RosterMemberDetailsPage.12.xaml.cs declares the same one, and it
// is out of the build.
global using LanvaNix.Services.Models;
