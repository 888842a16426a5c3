/*
 * Stand-in for the COM objects of the CAD application (not product code). Every object of the
 * in-process session derives from OggettoSE, and through it from the empty [ComImport] class
 * OggettoCom: for Mono it is then a COM object (Marshal.ReleaseComObject accepts it, and it passes
 * through RegisterActiveObject/GetActiveObject as itself; the native stand-in's CoCreateInstance
 * gives it a small IUnknown). A `dynamic` call on it is bound as IDispatch binds a call: names
 * are case-insensitive, a property may be called with arguments (they go to the default member of
 * its value, or to its index), a property or method may be called with no arguments, the object
 * itself may be invoked or indexed (its default member, Item), and arguments are converted to the
 * parameter types as VARIANTs are.
 */
using System;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;

namespace SessioneSE
{
    [ComImport, Guid("6E2A4C55-1F0B-4B9E-9E43-3C1A7E5D2B01")]
    public class OggettoCom
    {
    }

    public abstract class OggettoSE : OggettoCom, IDynamicMetaObjectProvider
    {
        // Members not declared as properties (an attribute named as a property of its set).
        protected internal virtual bool LeggiMembro(string nome, out object valore) { valore = null; return false; }
        protected internal virtual bool ScriviMembro(string nome, object valore) => false;

        DynamicMetaObject IDynamicMetaObjectProvider.GetMetaObject(Expression parametro) => new MetaDispatch(parametro, this);
    }

    sealed class MetaDispatch : DynamicMetaObject
    {
        public MetaDispatch(Expression espressione, object valore) : base(espressione, BindingRestrictions.Empty, valore) { }

        DynamicMetaObject Chiamata(string metodo, params Expression[] argomenti)
        {
            var oggetto = Expression.Convert(Expression, typeof(object));
            var corpo = Expression.Call(typeof(Dispatch).GetMethod(metodo), new Expression[] { oggetto }.Concat(argomenti));
            return new DynamicMetaObject(corpo, BindingRestrictions.GetTypeRestriction(Expression, LimitType));
        }

        static Expression Vettore(DynamicMetaObject[] argomenti) =>
            Expression.NewArrayInit(typeof(object), argomenti.Select(a => Expression.Convert(a.Expression, typeof(object))));

        static Expression Valore(DynamicMetaObject v) => Expression.Convert(v.Expression, typeof(object));

        public override DynamicMetaObject BindGetMember(GetMemberBinder binder) =>
            Chiamata(nameof(Dispatch.Leggi), Expression.Constant(binder.Name));

        public override DynamicMetaObject BindSetMember(SetMemberBinder binder, DynamicMetaObject value) =>
            Chiamata(nameof(Dispatch.Scrivi), Expression.Constant(binder.Name), Valore(value));

        public override DynamicMetaObject BindInvokeMember(InvokeMemberBinder binder, DynamicMetaObject[] args) =>
            Chiamata(nameof(Dispatch.Chiama), Expression.Constant(binder.Name, typeof(string)), Vettore(args));

        public override DynamicMetaObject BindInvoke(InvokeBinder binder, DynamicMetaObject[] args) =>
            Chiamata(nameof(Dispatch.Chiama), Expression.Constant(null, typeof(string)), Vettore(args));

        public override DynamicMetaObject BindGetIndex(GetIndexBinder binder, DynamicMetaObject[] indexes) =>
            Chiamata(nameof(Dispatch.Chiama), Expression.Constant(null, typeof(string)), Vettore(indexes));

        public override DynamicMetaObject BindSetIndex(SetIndexBinder binder, DynamicMetaObject[] indexes, DynamicMetaObject value) =>
            Chiamata(nameof(Dispatch.ScriviIndice), Vettore(indexes), Valore(value));
    }

    public static class Dispatch
    {
        const BindingFlags Pubblici = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;

        static COMException Sconosciuto(string nome) => new COMException("Nome sconosciuto: " + nome, unchecked((int)0x80020006));

        public static object Leggi(object oggetto, string nome)
        {
            var p = Proprieta(oggetto, nome);
            if (p != null) return p.GetValue(oggetto);
            if (((OggettoSE)oggetto).LeggiMembro(nome, out object v)) return v;
            return Chiama(oggetto, nome, new object[0]);
        }

        public static object Scrivi(object oggetto, string nome, object valore)
        {
            var p = Proprieta(oggetto, nome);
            if (p != null && p.CanWrite) p.SetValue(oggetto, Converti(valore, p.PropertyType));
            else if (!((OggettoSE)oggetto).ScriviMembro(nome, valore)) throw Sconosciuto(nome);
            return valore;
        }

        // nome null: the default member (Item, or the indexer).
        public static object Chiama(object oggetto, string nome, object[] argomenti)
        {
            if (nome == null)
            {
                var indice = oggetto.GetType().GetProperties().FirstOrDefault(x => x.GetIndexParameters().Length == argomenti.Length && argomenti.Length > 0);
                if (indice != null) return indice.GetValue(oggetto, Argomenti(indice.GetIndexParameters(), argomenti));
                nome = "Item";
            }
            var metodi = oggetto.GetType().GetMethods(Pubblici).Where(m => string.Equals(m.Name, nome, StringComparison.OrdinalIgnoreCase) && !m.IsSpecialName);
            foreach (var m in metodi.OrderBy(m => m.GetParameters().Length))
            {
                var par = m.GetParameters();
                if (argomenti.Length > par.Length || par.Skip(argomenti.Length).Any(x => !x.IsOptional)) continue;
                return m.Invoke(oggetto, Argomenti(par, argomenti));
            }
            var p = Proprieta(oggetto, nome);
            if (p == null)
            {
                if (argomenti.Length == 0 && ((OggettoSE)oggetto).LeggiMembro(nome, out object v)) return v;
                throw Sconosciuto(nome);
            }
            var valore = p.GetValue(oggetto);
            return argomenti.Length == 0 ? valore : Chiama(valore, null, argomenti);
        }

        public static object ScriviIndice(object oggetto, object[] indici, object valore)
        {
            var indice = oggetto.GetType().GetProperties().First(x => x.GetIndexParameters().Length == indici.Length);
            indice.SetValue(oggetto, Converti(valore, indice.PropertyType), Argomenti(indice.GetIndexParameters(), indici));
            return valore;
        }

        static PropertyInfo Proprieta(object oggetto, string nome) =>
            oggetto.GetType().GetProperties(Pubblici).FirstOrDefault(p => string.Equals(p.Name, nome, StringComparison.OrdinalIgnoreCase) && p.GetIndexParameters().Length == 0);

        static object[] Argomenti(ParameterInfo[] par, object[] argomenti) =>
            par.Select((p, i) => i < argomenti.Length ? Converti(argomenti[i], p.ParameterType) : p.DefaultValue).ToArray();

        // As a VARIANT is coerced to the type a parameter asks for.
        public static object Converti(object valore, Type tipo)
        {
            if (valore == null || valore == Type.Missing || tipo == typeof(object) || tipo.IsInstanceOfType(valore)) return valore;
            if (tipo.IsEnum) return Enum.ToObject(tipo, Convert.ToInt32(valore, CultureInfo.CurrentCulture));
            return Convert.ChangeType(valore, tipo, CultureInfo.CurrentCulture);
        }
    }
}
