#!/usr/bin/env python3
# Before a recount: drops the lines of pages (.xaml) that build/excluded-files.txt lists for a CS
# error, with their code-behind (MC3050) or for a member or tag of their own class (MC3072,
# MC3074: the code-behind that declares it stays out). The list tool can't judge a listed page (no code is
# written for it); their markup compiled before, so the next build writes their code again (it may
# fail), and the fixpoint lists again those that still fail. Pages listed for another MC error
# (markup) stay listed.
import os
path = os.path.join(os.path.dirname(os.path.abspath(__file__)), "excluded-files.txt")
lines = [l for l in open(path, encoding="utf-8").read().split("\n") if l.strip()]
kept = [l for l in lines if not (l.split("  #")[0].endswith(".xaml") and l.partition("  # ")[2].startswith(("CS", "MC3050", "MC3072", "MC3074")))]
open(path, "w", encoding="utf-8").write("\n".join(kept) + "\n")
print(f"{len(lines) - len(kept)} page lines dropped")
