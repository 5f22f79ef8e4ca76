#!/usr/bin/env bash
# Not a stand-in: makes the machine's real printing system ready, Debian's CUPS with the
# cups-pdf printer ("PDF", writing each job as a PDF file under the user's ~/PDF) as the
# default printer, when CUPS is installed. Printing needs root to start the scheduler.
command -v cupsd >/dev/null || exit 0
# lpstat -r exits 0 whether or not the scheduler runs; only its words tell.
running() { lpstat -r 2>/dev/null | grep -q "scheduler is running"; }
if ! running; then
  cupsd
  for i in 1 2 3 4 5 6 7 8 9 10; do running && break; sleep 1; done
fi
if ! lpstat -p PDF >/dev/null 2>&1; then
  lpadmin -p PDF -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd -E 2>/dev/null
  lpadmin -d PDF
fi
