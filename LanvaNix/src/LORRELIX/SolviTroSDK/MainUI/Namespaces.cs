// Namespaces that the consent screens name only in a using directive and that hold no type here.
namespace LORRELIX.SolviTroSDK.MainUI.MainWindowUI { }
