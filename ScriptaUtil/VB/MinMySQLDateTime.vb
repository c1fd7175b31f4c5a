Namespace ScriptaUtil

    ''' <summary>
    ''' Kleinste datum/tijd die MySQL in een DATETIME-kolom accepteert, als tekst
    ''' (gebruik: Convert.ToDateTime(MinMySQLDateTime.MinMySQLDateTime)).
    ''' </summary>
    Public NotInheritable Class MinMySQLDateTime

        Public Const MinMySQLDateTime As String = "1000-01-01 00:00:00"

        Private Sub New()
        End Sub

    End Class

End Namespace
