// The app's global using of its API models; RosterMemberDetailsPage.PrivateContactTemplate.xaml.cs has the
// same one as a file-local using.
global using LanvaNix.Services.Models;
