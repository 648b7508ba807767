#!/usr/bin/env python3
"""Makes the resources of the generated resource classes (UiStrings, XamlStrings, Resources and
their culture classes) from their designer files; the build runs it (Directory.Build.targets).

    make-resources.py <file listing the compiled .cs files> <output folder> [--report]

(--report also prints what it noticed: entries named twice, several names for one class, …)

For every class of the compiled files whose ResourceManager is made with a literal name
(`new ResourceManager("Name", typeof(C).Assembly)`), it writes one .resx into the output folder
with one entry per property that calls ResourceManager.GetString/GetObject/GetStream: the entry's
name is the literal that the property passes, its text is what the property's generated comment
holds ("Looks up a localized string similar to …." and the same sentence in the generator's other
languages), a cut-short comment keeps what it holds, and a property without such a comment gets the
text that the entry's name spells (spelled_text). An entry that is not a string (GetObject/GetStream)
gets a blank placeholder of its type. Pieces of one class (namespace + class name) over several
files make one resource; classes whose ResourceManagers name the same resource share it (the first
entry of a name is kept).

It also writes `resources.txt` into the output folder, one line per .resx: `file|logical name`,
the logical name being the ResourceManager's name + ".resources" (what the build embeds it as).
Files are only rewritten when their content changes, so that the build's incremental steps hold.
"""
import os
import re
import sys

# The generated comment of a string property, in the generator's languages: the text stands
# between the start and the end (the end is matched at the comment's end). A comment may have a
# line of its own before it.
TEMPLATES = [re.compile(r"(?:^|\n)\s*" + start + r"(.*?)" + end + r"\s*$", re.S) for start, end in [
    (r"Looks? up a localized string similar to[ \n]", r"\.?"),
    (r"Searches for a localized string similar to ", r"\.?"),
    (r"Sucht eine lokalisierte Zeichenfolge, die ähnelt: ", r"\.?"),
    (r"Sucht eine lokalisierte Zeichenfolge, die ", r" ähnelt\."),
    (r"Sucht nach einer lokalisierten Zeichenfolge, die ", r" (?:ähnelt|gleicht)\."),
    (r"(?:Procura|Consulta|Pesquisa) uma cadeia de caracteres (?:localizada|traduzida) semelhante a ", r"\.?"),
    (r"Retorna a cadeia de caracteres de localização formatada, semelhante a ", r"\.?"),
    (r"Busc?que? una cadena traducida similar a ", r"\.?"),
    (r"Mencari string yang dilokalkan yang mirip dengan ", r"\.?"),
    (r"查找类似 ", r" 的本地化字符串。"),
]]
# What the generator puts after a comment's text that it cut short.
TRUNCATED = re.compile(r' \[(?:rest of string was truncated|Rest der Zeichenfolge wurde abgeschnitten|'
                       r'o restante da cadeia de caracteres foi truncado|resto de la cadena truncado)\]";?$')
ENTITY = re.compile(r"&(lt|gt|amp|quot|apos|#\d+|#x[0-9a-fA-F]+);")


def unescape(s):
    """The text of an XML comment: the five named entities and character references."""
    named = {"lt": "<", "gt": ">", "amp": "&", "quot": '"', "apos": "'"}

    def one(m):
        e = m.group(1)
        if e in named:
            return named[e]
        return chr(int(e[2:], 16) if e[1] == "x" else int(e[1:]))
    return ENTITY.sub(one, s)


TOKENS = re.compile(r'//[^\n]*|/\*.*?\*/|"""(?:.|\n)*?"""|(?:\$@|@\$|@)"(?:[^"]|"")*"|\$?"(?:[^"\\\n]|\\.)*"|'
                    r"'(?:[^'\\\n]|\\.)*'", re.S)


def mask(text):
    """The text with comments and the insides of string and char literals blanked (same length,
    line breaks kept), so that braces and names are found in code only."""
    def blank(m):
        t = m.group(0)
        if t[0] == "/":
            return re.sub(r"[^\r\n]", " ", t)
        q = t.index(t[-1])
        return t[:q + 1] + re.sub(r"[^\r\n]", " ", t[q + 1:-1]) + t[-1]
    return TOKENS.sub(blank, text)


BRACE = re.compile(r"[{}]")


def match_brace(masked, open_pos):
    depth = 0
    for m in BRACE.finditer(masked, open_pos):
        depth += 1 if m.group(0) == "{" else -1
        if depth == 0:
            return m.start()
    return len(masked)


STRING_LITERAL = re.compile(r'(@?)"((?:[^"\\\n]|\\.|"")*)"')
ESCAPES = {"n": "\n", "r": "\r", "t": "\t", "0": "\0", "\\": "\\", '"': '"', "'": "'", "a": "\a",
           "b": "\b", "f": "\f", "v": "\v"}


def literal_value(verbatim, body):
    if verbatim:
        return body.replace('""', '"')
    if "\\" not in body:
        return body
    out, i = [], 0
    while i < len(body):
        ch = body[i]
        if ch == "\\" and i + 1 < len(body):
            e = body[i + 1]
            if e in ESCAPES:
                out.append(ESCAPES[e])
                i += 2
            elif e == "u":
                out.append(chr(int(body[i + 2:i + 6], 16)))
                i += 6
            elif e == "U":
                out.append(chr(int(body[i + 2:i + 10], 16)))
                i += 10
            elif e == "x":
                m = re.match(r"[0-9a-fA-F]{1,4}", body[i + 2:])
                out.append(chr(int(m.group(0), 16)))
                i += 2 + len(m.group(0))
            else:
                out.append(e)
                i += 2
        else:
            out.append(ch)
            i += 1
    return "".join(out)


def literal_concat(text, pos):
    """The value of `"a" + "b" …` starting at pos (after spaces), or None if it is not literals only."""
    parts = []
    while True:
        m = re.compile(r"\s*").match(text, pos)
        pos = m.end()
        m = STRING_LITERAL.match(text, pos)
        if not m:
            return None
        parts.append(literal_value(m.group(1) == "@", m.group(2)))
        pos = m.end()
        m = re.compile(r"\s*\+").match(text, pos)
        if not m:
            m = re.compile(r"\s*[,)]").match(text, pos)
            return "".join(parts) if m else None
        pos = m.end()


def doc_comment(text, pos):
    """The lines of the /// comment above the member that starts at pos (attributes skipped)."""
    line_start = text.rfind("\n", 0, pos) + 1
    lines = []
    while line_start > 0:
        prev_end = line_start - 1
        prev_start = text.rfind("\n", 0, prev_end) + 1
        line = text[prev_start:prev_end].rstrip("\r")
        s = line.strip()
        if s.startswith("///"):
            lines.append(s[3:])
        elif s.startswith("[") or (s == "" and not lines):
            if lines:
                break
        else:
            break
        line_start = prev_start
    lines.reverse()
    return lines


def summary_text(lines):
    """The summary of a generated comment: its first line stripped, the next lines as they stand."""
    body = "\n".join(lines)
    m = re.search(r"<summary>(.*?)</summary>", body, re.S)
    if not m:
        return None
    inner = m.group(1).split("\n")
    if inner and inner[0].strip() == "":
        inner = inner[1:]
    if inner and inner[-1].strip() == "":
        inner = inner[:-1]
    if not inner:
        return ""
    inner[0] = inner[0].strip()
    return "\n".join(inner)


def value_from_comment(lines):
    """The entry's text that the comment holds, or None where it holds none."""
    s = summary_text(lines)
    if s is None:
        return None
    s = unescape(s)
    for template in TEMPLATES:
        m = template.search(s)
        if m:
            value = m.group(1)
            t = TRUNCATED.search(value)
            if t:
                value = value[:t.start()]
            return value.replace("\n", "\r\n")
    return None


# What each 〳Word〵 of an entry's name stands for, learnt from the entries that have both a name and
# a comment. A token that is not in this table is a placeholder: 〳0〵 is {0}, 〳username〵 is {username},
# 〳0〳Colon〵N0〵 is {0:N0}, 〳〵 is {}.
NAME_WORDS = {
    "Period": ".", "Colon": ":", "Comma": ",", "Question": "?", "Exclamation": "!", "Hyphen": "-",
    "EnDash": "\u2013", "Ellipsis": "\u2026", "Asterisk": "*", "Astersk": "*", "Percent": "%", "Equals": "=",
    "Plus": "+", "ParenOpen": "(", "ParenClose": ")", "BracketOpen": "[", "BracketClose": "]",
    "SqrBracketOpen": "[", "SqrBracketClose": "]", "LessThan": "<", "GreaterThan": ">", "Quot": '"',
    "QuotOpen": '"', "QuotClose": '"', "Apos": "'", "SglQuotOpen": "\u2018", "SglQuotClose": "'",
    "Newline": "\r\n", "U2009": "\u2009",
}
NAME_TOKEN = re.compile(r"〳([^〳〵]*)〵")
NAME_TEXT = re.compile(r"^(?:.*__)?([^_].*)$", re.S)


def spelled_text(name):
    """The text that an entry's name spells: its part after the last `__` that text follows (the
    whole name where there is none), `_` read as a space, each 〳Word〵 as what it stands for (inner
    tokens first)."""
    m = NAME_TEXT.match(name)
    text = (m.group(1) if m else name).replace("_", " ")
    while True:
        done = NAME_TOKEN.sub(lambda t: NAME_WORDS.get(t.group(1), "{%s}" % t.group(1)), text)
        if done == text:
            return text
        text = done


NAMESPACE = re.compile(r"\bnamespace\s+([\w.]+)\s*([{;])")
CLASS = re.compile(r"\b(?:class|struct)\s+@?(\w+)[^{;]*\{")
NEW_MANAGER = re.compile(r"new\s+(?:global::)?(?:System\.Resources\.)?ResourceManager\s*\(")
PROPERTY = re.compile(r"\bstatic\s+@?([\w.:]+(?:\[\])?)\s+@?(\w+)\s*(\{|=>)")
LOOKUP = re.compile(r"\bResourceManager\s*\.\s*(GetString|GetObject|GetStream)\s*\(")


def scan_file(path, classes, notes):
    with open(path, encoding="utf-8-sig", errors="replace") as f:
        text = f.read()
    if "ResourceManager" not in text:
        return
    masked = mask(text)
    spaces = []  # (start, end, name)
    for m in NAMESPACE.finditer(masked):
        if m.group(2) == ";":
            spaces.append((m.start(), len(masked), m.group(1)))
        else:
            spaces.append((m.start(), match_brace(masked, m.end() - 1), m.group(1)))
    found = []
    for m in CLASS.finditer(masked):
        open_pos = m.end() - 1
        found.append((m.start(), match_brace(masked, open_pos), m.group(1)))
    for start, end, name in found:
        outer = [c[2] for c in found if c[0] < start and c[1] > end]
        ns = ".".join(s[2] for s in spaces if s[0] < start and s[1] > start)
        key = ".".join(x for x in [ns] + outer + [name] if x)
        body = masked[start:end]
        inner = [(a, b) for a, b, _ in found if a > start and b < end]

        def own(p):
            return not any(a < p < b for a, b in inner)

        cls = classes.setdefault(key, {"names": [], "entries": [], "files": set()})
        cls["files"].add(path)
        for nm in NEW_MANAGER.finditer(body):
            if own(start + nm.start()):
                value = literal_concat(text, start + nm.end())
                if value is not None:
                    cls["names"].append((value, path))
        for pm in PROPERTY.finditer(body):
            p = start + pm.start()
            if not own(p):
                continue
            typ, prop = pm.group(1), pm.group(2)
            if pm.group(3) == "{":
                stop = match_brace(masked, start + pm.end() - 1)
            else:
                stop = masked.find(";", start + pm.end())
            lm = LOOKUP.search(masked, start + pm.end(), stop)
            if not lm:
                continue
            name = literal_concat(text, lm.end())
            if name is None:
                notes.append("%s: %s passes no literal name" % (path, prop))
                continue
            comment = doc_comment(text, p)
            typ = typ.replace("global::", "")
            if lm.group(1) == "GetString" or typ in ("string", "String", "System.String"):
                kind = "string"
            elif typ in ("byte[]", "Byte[]", "System.Byte[]"):
                kind = "System.Byte[], mscorlib"
            elif typ.endswith("Stream"):
                kind = "System.IO.MemoryStream, mscorlib"
            else:
                notes.append("%s: %s is of type %s, which gets no placeholder" % (path, prop, typ))
                continue
            value = value_from_comment(comment) if kind == "string" else None
            if kind == "string" and value is None:
                value = spelled_text(name)
            cls["entries"].append((name, kind, value, prop))


CONTROL = re.compile(r"[\x00-\x08\x0b\x0c\x0e-\x1f]")


def xml_text(s):
    s = s.replace("&", "&amp;").replace("<", "&lt;").replace(">", "&gt;").replace("\r", "&#xD;")
    return CONTROL.sub("", s)


PLACEHOLDER = "placeholder.bin"
RESX_HEAD = """<?xml version="1.0" encoding="utf-8"?>
<root>
  <resheader name="resmimetype">
    <value>text/microsoft-resx</value>
  </resheader>
  <resheader name="version">
    <value>2.0</value>
  </resheader>
  <resheader name="reader">
    <value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value>
  </resheader>
  <resheader name="writer">
    <value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value>
  </resheader>
"""


def resx(entries):
    out = [RESX_HEAD]
    for name, kind, value in entries:
        attr = xml_text(name).replace('"', "&quot;")
        if kind == "string":
            out.append('  <data name="%s" xml:space="preserve">\n    <value>%s</value>\n  </data>\n' % (attr, xml_text(value or "")))
        else:
            # Not a string: a blank placeholder of its type (an empty byte array or stream), read
            # from an empty file beside the .resx.
            out.append('  <data name="%s" type="System.Resources.ResXFileRef, System.Windows.Forms">\n    <value>%s;%s</value>\n  </data>\n' % (attr, PLACEHOLDER, kind))
    out.append("</root>\n")
    return "".join(out)


def write_if_changed(path, content):
    if os.path.exists(path):
        with open(path, encoding="utf-8", newline="") as f:
            if f.read() == content:
                return
    with open(path, "w", encoding="utf-8", newline="") as f:
        f.write(content)


def main(argv):
    report = "--report" in argv
    args = [a for a in argv if a != "--report"]
    list_file, out_dir = args[0], args[1]
    with open(list_file, encoding="utf-8-sig") as f:
        files = [l.strip() for l in f if l.strip().endswith(".cs")]
    classes, notes = {}, []
    for path in sorted(set(files)):
        if os.path.exists(path):
            scan_file(path, classes, notes)
    resources = {}  # logical name -> {entry name: (kind, value)}
    for key in sorted(classes):
        cls = classes[key]
        names = sorted(set(n for n, _ in cls["names"]))
        if not names:
            continue
        if len(names) > 1:
            notes.append("%s: several resource names %s" % (key, names))
        logical = names[0]
        entries = resources.setdefault(logical, {})
        for name, kind, value, prop in cls["entries"]:
            if name in entries:
                if entries[name] != (kind, value):
                    notes.append("%s: entry %r twice (property %s), first kept" % (key, name, prop))
                continue
            entries[name] = (kind, value)
    os.makedirs(out_dir, exist_ok=True)
    write_if_changed(os.path.join(out_dir, PLACEHOLDER), "")
    lines = []
    for i, logical in enumerate(sorted(resources)):
        file = os.path.join(out_dir, "r%04d.resx" % i)
        write_if_changed(file, resx([(n, k, v) for n, (k, v) in resources[logical].items()]))
        lines.append("%s|%s.resources" % (os.path.abspath(file), logical))
    write_if_changed(os.path.join(out_dir, "resources.txt"), "".join(l + "\n" for l in lines))
    for stale in os.listdir(out_dir):
        if re.match(r"r\d{4}\.resx$", stale) and int(stale[1:5]) >= len(resources):
            os.remove(os.path.join(out_dir, stale))
    total = sum(len(e) for e in resources.values())
    empty = sum(1 for e in resources.values() for k, v in e.values() if k == "string" and not v)
    print("make-resources: %d resources, %d entries (%d strings empty)" % (len(resources), total, empty))
    for n in notes if report else []:
        print("note: " + n)
    return 0


if __name__ == "__main__":
    sys.exit(main(sys.argv[1:]))
