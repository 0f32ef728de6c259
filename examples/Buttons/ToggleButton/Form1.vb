' Mirrors a toggle button's state in a label and lets two settings check boxes control the button.
' One handler serves both the button and the state-text check box, so a change to either re-reads
' the current state and updates the label and button text together.
Imports Telerik.QuickStart.WinControls
Imports Telerik.WinControls.Enumerations
Imports Telerik.WinControls.UI

Namespace Telerik.Examples.WinControls.Buttons.ToggleButton
    ''' <summary>
    ''' A toggle button whose state is shown in a label. The settings turn the button on or off
    ''' and let its text follow the state.
    ''' </summary>
    Public Class Form1
        Inherits ExamplesForm

        Private radToggleButton1 As RadToggleButton
        Private radLabelState As RadLabel
        Private radCheckBoxEnabled As RadCheckBox
        Private radCheckBoxStateText As RadCheckBox

        Public Sub New()
            Me.InitializeComponent()
        End Sub

        Protected Overrides Sub WireEvents()
            AddHandler Me.radToggleButton1.ToggleStateChanged, AddressOf Me.RadToggleButton1_ToggleStateChanged
            ' Enabled follows the check box directly, so clearing it disables the button.
            AddHandler Me.radCheckBoxEnabled.ToggleStateChanged, Sub(sender, e) Me.radToggleButton1.Enabled = Me.radCheckBoxEnabled.IsChecked
            ' Reusing the button's handler here makes the button text switch at once between the
            ' state name and the fixed caption, without waiting for the button itself to toggle.
            AddHandler Me.radCheckBoxStateText.ToggleStateChanged, AddressOf Me.RadToggleButton1_ToggleStateChanged
        End Sub

        Private Sub RadToggleButton1_ToggleStateChanged(ByVal sender As Object, ByVal e As EventArgs)
            Dim state As ToggleState = Me.radToggleButton1.ToggleState
            Me.radLabelState.Text = "State: " & state.ToString()
            ' When the check box is cleared, this restores the original caption set in
            ' InitializeComponent.
            Me.radToggleButton1.Text = If(Me.radCheckBoxStateText.IsChecked, state.ToString(), "Toggle Button")
        End Sub

        Private Sub InitializeComponent()
            Me.radToggleButton1 = New RadToggleButton()
            Me.radLabelState = New RadLabel()
            Me.radCheckBoxEnabled = New RadCheckBox()
            Me.radCheckBoxStateText = New RadCheckBox()
            Me.SuspendLayout()
            Me.settingsPanel.Controls.Add(Me.radCheckBoxEnabled)
            Me.settingsPanel.Controls.Add(Me.radCheckBoxStateText)
            Me.radToggleButton1.Location = New System.Drawing.Point(40, 40)
            Me.radToggleButton1.Size = New System.Drawing.Size(160, 36)
            Me.radToggleButton1.Text = "Toggle Button"
            Me.radLabelState.Location = New System.Drawing.Point(40, 90)
            Me.radLabelState.Text = "State: Off"
            Me.radCheckBoxEnabled.IsChecked = True
            Me.radCheckBoxEnabled.Location = New System.Drawing.Point(10, 10)
            Me.radCheckBoxEnabled.Size = New System.Drawing.Size(200, 20)
            Me.radCheckBoxEnabled.Text = "Enabled"
            Me.radCheckBoxStateText.Location = New System.Drawing.Point(10, 40)
            Me.radCheckBoxStateText.Size = New System.Drawing.Size(200, 20)
            Me.radCheckBoxStateText.Text = "Show the state as text"
            Me.Controls.Add(Me.radToggleButton1)
            Me.Controls.Add(Me.radLabelState)
            Me.Size = New System.Drawing.Size(600, 400)
            Me.ResumeLayout(False)
        End Sub
    End Class
End Namespace
