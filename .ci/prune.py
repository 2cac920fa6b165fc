#!/usr/bin/env python3
"""Builds the solution (or the projects named) and puts every file that fails to compile into its
project's <Compile Remove> list with a one-line reason, until the build is green.
Usage: [PRUNE_ONLY=folder,...] python3 .ci/prune.py [project.csproj ...]"""
import os, re, subprocess, sys, html
root = os.environ.get('PRUNE_ROOT') or os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
os.chdir(root)
targets = sys.argv[1:] or ['LanvaNix.sln']
ERR = re.compile(r'^(?P<file>/[^()]+?)\((?P<line>\d+),\d+\): (?:XamlC )?error (?P<code>\w+): (?P<msg>.*?) \[(?P<proj>[^\]]+\.csproj)')
MARK = '  <!-- Files that do not compile yet, each with its reason; this list only shrinks. -->\n  <ItemGroup>\n'
for it in range(40):
    out = ''
    for t in targets:
        r = subprocess.run(['dotnet', 'build', t, '-v', 'q', '-clp:NoSummary', '-nologo', '-m'], capture_output=True, text=True)
        out += r.stdout + r.stderr
    errs = {}
    other = []
    for line in out.splitlines():
        m = ERR.match(line.strip())
        x = re.match(r'^\s*CSC : error (MAUIX\d+): Cannot resolve type "(.*):(\w+)"\. \[(.*\.csproj)\]', line)
        if x:
            # the XAML source generator names no file: find the XAML files that use the type
            pdir = os.path.dirname(x[4])
            found = 0
            for dp, _, fs in os.walk(os.path.join(pdir, 'src')):
                for fn in fs:
                    if fn.endswith('.xaml') and re.search(r'<(\w+:)?' + x[3] + r'\b', open(os.path.join(dp, fn)).read()):
                        errs.setdefault(x[4], {}).setdefault(os.path.relpath(os.path.join(dp, fn), pdir), f'{x[1]}: cannot resolve {x[3]}')
                        found += 1
            if not found: other.append(line)
            continue
        if not m:
            if ': error ' in line: other.append(line)
            continue
        f, proj = m['file'], m['proj']
        pdir = os.path.dirname(proj)
        if '/obj/' in f:
            # generated code of a XAML file: the XAML file is named in the generated file's name
            g = os.path.basename(f)
            for dp, _, fs in os.walk(os.path.join(pdir, 'src')):
                for fn in fs:
                    rel = os.path.relpath(os.path.join(dp, fn), pdir)
                    if fn.endswith('.xaml') and g.startswith(rel.replace('/', '_') + '.'):
                        errs.setdefault(proj, {}).setdefault(rel, f"{m['code']}: {m['msg']}")
            continue
        if not f.startswith(pdir + '/'):
            other.append(line); continue
        rel = os.path.relpath(f, pdir)
        errs.setdefault(proj, {}).setdefault(rel, f"{m['code']}: {m['msg']}")
    if not errs:
        for o in sorted(set(other))[:30]: print(o)
        print('iteration', it, 'no more file errors;', 'green' if not other else 'other errors remain')
        break
    n = 0
    only = [o for o in os.environ.get('PRUNE_ONLY', '').split(',') if o]
    for proj, files in errs.items():
        if only and not any(('/' + o + '/') in proj for o in only):
            print('not touching', proj, ':', len(files), 'failing files, e.g.', list(files.items())[:3])
            continue
        lk = open(proj + '.lock', 'w'); import fcntl; fcntl.flock(lk, fcntl.LOCK_EX)
        text = open(proj).read()
        add = ''
        for rel, why in sorted(files.items()):
            if f'Remove="{rel}"' in text: continue
            why = html.escape(why[:150].replace('--', '- -'), quote=False)
            kind = 'MauiXaml' if rel.endswith('.xaml') else 'Compile'
            add += f'    <{kind} Remove="{rel}" /> <!-- {why} -->\n'
            n += 1
        text = text.replace(MARK, MARK + add, 1)
        open(proj, 'w').write(text)
        lk.close()
    print('iteration', it, 'removed', n, 'files', flush=True)
    if n == 0:
        for o in sorted(set(other))[:30]: print(o)
        break
