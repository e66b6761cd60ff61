using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

public class JoinsTests
{
    /// <summary>
    /// generic_nbo.beginInfo writes Документ/&lt;getMainNodeName()&gt; unless isNeedsMainTag says
    /// otherwise, and the base name is the placeholder "MAIN_NODE". So every concrete FNS form must
    /// override one of the two below generic_nbo, or the placeholder reaches the exported file.
    /// </summary>
    [Fact]
    public void FnsForms_NeverWritePlaceholderMainNode()
    {
        var forms = new List<Type>();
        var declared = new HashSet<string>(); // types overriding either of the two
        foreach (var n in new[] { "WpfFormsLib", "RennefenUchetRes", "RennefenUchetResQuaroNia" })
        {
            var a = Assembly.Load(n);
            // Under Mono the WPF-bound classes cannot be set up, so GetTypes is partial and methods
            // are read through their metadata tokens instead of GetMethod.
            try { forms.AddRange(a.GetTypes()); }
            catch (ReflectionTypeLoadException e) { forms.AddRange(e.Types.Where(t => t != null)); }
            for (int tok = 0x06000001; ; tok++)
            {
                MethodBase m;
                try { m = a.ManifestModule.ResolveMethod(tok); } catch (ArgumentOutOfRangeException) { break; }
                if (m.Name == "getMainNodeName" || m.Name == "isNeedsMainTag") declared.Add(m.DeclaringType.FullName);
            }
        }
        forms = forms.Where(t => !t.IsAbstract && chain(t).Any(b => b.Name == "generic_nbo")).ToList();
        Assert.Contains(forms, t => t.Name == "NoVodanal501");
        var bad = forms.Where(t => !chain(t).TakeWhile(b => b.Name != "generic_nbo").Any(b => declared.Contains(b.FullName)))
            .Select(t => t.Name);
        Assert.Empty(bad);
    }

    static IEnumerable<Type> chain(Type t)
    {
        for (; t != null; t = t.BaseType) yield return t;
    }
}
