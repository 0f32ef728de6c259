' Counts presses from three kinds of button in one shared counter and shows the total in a label.
' InitializeComponent attaches one Click handler to all three buttons, so every Click raised by
' any of them goes through Button_Click.
Imports Telerik.Examples.WinControls.Common.Helpers
Imports Telerik.QuickStart.WinControls
Imports Telerik.WinControls.UI

Namespace Telerik.Examples.WinControls.Buttons.FirstLook
    ''' <summary>
    ''' A button, a toggle button and a repeat button; each press is counted in the label.
    ''' </summary>
    Public Class Form1
        Inherits ExamplesForm

        Private radButton1 As RadButton
        Private radToggleButton1 As RadToggleButton
        Private radRepeatButton1 As RadRepeatButton
        Private radLabelClicks As RadLabel
        ''' <summary>
        ''' This counter is shared by all three buttons and starts at 0, which matches the label's
        ''' initial text from Presses(0).
        ''' </summary>
        Private clicks As Integer

        Public Sub New()
            Me.InitializeComponent()
        End Sub

        Private Sub Button_Click(ByVal sender As Object, ByVal e As EventArgs)
            Me.clicks += 1
            ' The whole label is rewritten from the running total, for example "Pressed 3 times"
            ' after the third press.
            Me.radLabelClicks.Text = ExampleText.Presses(Me.clicks)
        End Sub

        Private Sub InitializeComponent()
            Me.radButton1 = New RadButton()
            Me.radToggleButton1 = New RadToggleButton()
            Me.radRepeatButton1 = New RadRepeatButton()
            Me.radLabelClicks = New RadLabel()
            Me.SuspendLayout()
            Me.radButton1.Location = New System.Drawing.Point(40, 40)
            Me.radButton1.Size = New System.Drawing.Size(140, 32)
            Me.radButton1.Text = "Button"
            AddHandler Me.radButton1.Click, AddressOf Me.Button_Click
            Me.radToggleButton1.Location = New System.Drawing.Point(40, 90)
            Me.radToggleButton1.Size = New System.Drawing.Size(140, 32)
            Me.radToggleButton1.Text = "Toggle Button"
            AddHandler Me.radToggleButton1.Click, AddressOf Me.Button_Click
            Me.radRepeatButton1.Location = New System.Drawing.Point(40, 140)
            Me.radRepeatButton1.Size = New System.Drawing.Size(140, 32)
            Me.radRepeatButton1.Text = "Repeat Button"
            AddHandler Me.radRepeatButton1.Click, AddressOf Me.Button_Click
            Me.radLabelClicks.Location = New System.Drawing.Point(40, 190)
            Me.radLabelClicks.Text = ExampleText.Presses(0)
            Me.Controls.Add(Me.radButton1)
            Me.Controls.Add(Me.radToggleButton1)
            Me.Controls.Add(Me.radRepeatButton1)
            Me.Controls.Add(Me.radLabelClicks)
            Me.Size = New System.Drawing.Size(600, 400)
            Me.ResumeLayout(False)
        End Sub
    End Class
End Namespace
