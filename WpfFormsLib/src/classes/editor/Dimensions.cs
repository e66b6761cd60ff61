/*
 * Lists four dimension cases; Scalar is first, so it is the default value.
 */
using System.Windows;
using System.Windows.Controls;

namespace WpfFormsLib.classes.editor {
    public enum Dimensions {
        Scalar,
        Dim1Vert,
        Dim1Hor,
        Dim2
    }

}
