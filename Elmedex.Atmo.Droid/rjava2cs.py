#!/usr/bin/env python3
"""Writes the R.java that aapt generated (found under argv[1]) as the C# Resource class of
namespace argv[2] into argv[3], in the form of a Xamarin.Android Resource.designer.cs."""
import glob, re, sys
names = {'anim': 'Animation', 'attr': 'Attribute', 'bool': 'Boolean', 'dimen': 'Dimension', 'xml': 'Xml'}
rjava = glob.glob(sys.argv[1] + '/**/R.java', recursive=True)[0]
out = ['#pragma warning disable 1591', '', 'namespace %s {' % sys.argv[2], '\tpublic partial class Resource {']
for kind, body in re.findall(r'public static final class (\w+) \{(.*?)\n    \}', open(rjava).read(), re.S):
    fields = re.findall(r'public static final int (\w+)=(0x[0-9a-fA-F]+);', body)
    if not fields:
        continue
    cls = names.get(kind, kind[:1].upper() + kind[1:])
    out += ['\t\tpublic partial class %s {' % cls, '']
    for name, value in sorted(fields):
        out += ['\t\t\t// aapt resource value: %s' % value, '\t\t\tpublic static int %s = %d;' % (name, int(value, 16)), '']
    out += ['\t\t\tstatic %s() {' % cls, '\t\t\t\tglobal::Android.Runtime.ResourceIdManager.UpdateIdValues();', '\t\t\t}', '',
            '\t\t\tprivate %s() {' % cls, '\t\t\t}', '\t\t}', '']
out += ['\t}', '}', '#pragma warning restore 1591', '']
open(sys.argv[3], 'w').write('\n'.join(out))
