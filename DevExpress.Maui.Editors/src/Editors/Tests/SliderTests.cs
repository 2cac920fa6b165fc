namespace DevExpress.Maui.Editors.Tests {
}
