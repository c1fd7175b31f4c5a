// De applicatie importeert deze namespaces (using) zonder er een type uit te gebruiken; een namespace
// bestaat pas als er een type in staat.

namespace ScriptaUtil.Basis
{
    public static class NamespaceBasis
    {
    }
}

namespace ScriptaUtil.BaseClasses
{
    public static class NamespaceBaseClasses
    {
    }
}

namespace ScriptaUtil.BankBetalingen
{
    public static class NamespaceBankBetalingen
    {
    }
}
