namespace DevExpress.Maui.Editors.Themes {
}
