namespace DevExpress.Maui.Editors {
}
