namespace DevExpress.Maui.Editors.Internal {
}
