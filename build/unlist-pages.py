#!/usr/bin/env python3
# Before a recount: drops the lines of pages (.xaml) that build/excluded-files.txt lists for a CS
# error, with their code-behind (MC3050) or for a tag of their own class (MC3074 'Page.Member':
# the code-behind that declares it stays out). The list tool can't judge a listed page (no code is
# written for it); their markup compiled before, so the next build writes their code again (it may
# fail), and the fixpoint lists again those that still fail. Pages listed for another MC error
# (markup) stay listed.
import os
import re


def own_tag(line):
    page, _, reason = line.partition("  # ")
    match = re.match(r"MC3074: The tag '(\w+)\.", reason)
    return page.endswith(".xaml") and match is not None and os.path.basename(page)[:-5] == match.group(1)


path = os.path.join(os.path.dirname(os.path.abspath(__file__)), "excluded-files.txt")
lines = [l for l in open(path, encoding="utf-8").read().split("\n") if l.strip()]
kept = [l for l in lines if not (l.split("  #")[0].endswith(".xaml") and (l.partition("  # ")[2].startswith("CS") or l.partition("  # ")[2].startswith("MC3050: its code-behind")) or own_tag(l))]
open(path, "w", encoding="utf-8").write("\n".join(kept) + "\n")
print(f"{len(lines) - len(kept)} page lines dropped")
