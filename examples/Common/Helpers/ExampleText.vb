' Formats a press count as label text.
Namespace Telerik.Examples.WinControls.Common.Helpers
    ''' <summary>
    ''' Texts shared by the examples.
    ''' </summary>
    Public NotInheritable Class ExampleText
        ''' <summary>
        ''' A count of 1 gives "Pressed once". Any other value, including 0, uses the plural form,
        ''' so 0 gives "Pressed 0 times".
        ''' </summary>
        Public Shared Function Presses(ByVal count As Integer) As String
            If count = 1 Then
                Return "Pressed once"
            End If
            Return String.Format("Pressed {0} times", count)
        End Function
    End Class
End Namespace
